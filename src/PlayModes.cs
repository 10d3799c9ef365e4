// GameStates.GameMode already lists the play modes, so PlayModes (GamehandlerScript._playModes)
// is that enum under a second name rather than a copy of it.
global using PlayModes = GameStates.GameMode;
