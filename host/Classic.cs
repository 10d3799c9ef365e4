// The classic pages of the GUI2 tree.
using UnityEngine;
using static Build;

static partial class Scenes
{
	static void Classic(GameObject gui2, GuiEventManager events)
	{
	}
}
