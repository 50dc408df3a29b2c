using UnityEngine;

/*
Class Name: MyCamera
Description: On the main camera - holds the HUD (flashUI) and sends each tap to the object under it
*/
public class MyCamera : MonoBehaviour {
	
	public FlashUI flashUI = new FlashUI();
	
	void Update () {
		if(Input.GetMouseButtonDown(0)) {
			Camera cam = Camera.main;
			// While inspecting, taps are cast from the inspect camera instead of the main one. A
			// missing or disabled camera drops the tap.
			if(GameManager.instance != null && GameManager.instance.gameState == "inspect") {
				cam = GameManager.instance.inspectCam;
			}
			if(cam == null || !cam.enabled) {
				return;
			}
			Ray ray = cam.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 1000)) {
				// Objects without a MouseDown method ignore the tap without an error.
				hit.collider.gameObject.SendMessage("MouseDown", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
