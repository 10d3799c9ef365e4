/*
 * An empty component, which Goalkeeper looks up on the GameController object.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputManager : MonoBehaviour
{}
