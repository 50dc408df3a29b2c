// Stand-in for FingerGestures' DragRecognizer, a plain stand-in: an empty Behaviour whose enabled flag the game toggles.
using UnityEngine;

public class DragRecognizer : MonoBehaviour {
}
