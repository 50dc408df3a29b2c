// Stand-in for the game's FingerGestures-style TBOrbitBookmark, a plain stand-in: an empty component (GameManager.startBookmark).
using UnityEngine;

public class TBOrbitBookmark : MonoBehaviour {
}
