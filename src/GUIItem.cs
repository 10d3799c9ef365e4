/*
 * An item of a screen that the screen reacts to by name: OnSelectedEvent(item) compares item.name,
 * the name of the item's GameObject.
 */
using UnityEngine;

public class GUIItem : MonoBehaviour
{
}
