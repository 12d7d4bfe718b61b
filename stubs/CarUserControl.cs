// Stand-in for the engine's standard-assets car control, which reads the player's input and drives the
// car. Nothing is driven here: gamemain only switches it on and off, and the host moves the truck.
using UnityEngine;

public class CarUserControl : MonoBehaviour {
}
