// The play modes of GamehandlerScript._playModes: GameStates.GameMode under a second name.
global using PlayModes = GameStates.GameMode;
