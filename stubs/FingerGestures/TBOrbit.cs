// Stand-in for FingerGestures' TBOrbit as this game changed it (yaw, Trigger, OnMaxZoomReached), a plain stand-in: it keeps the
// camera on an orbit around target, moves to another orbit camera's view on Trigger, and zooms when the host calls Pinch.
using UnityEngine;

public class TBOrbit : MonoBehaviour {

	public Transform target;
	public float yaw, pitch, distance = 10, minDistance = 2;
	public float moveTime = 0.5f;
	public event System.Action OnMaxZoomReached;

	TBOrbit next;
	float fromYaw, fromPitch, fromDistance, moved;
	Vector3 fromPivot;

	public void Trigger(TBOrbit next) {
		this.next = next;
		fromYaw = yaw;
		fromPitch = pitch;
		fromDistance = distance;
		fromPivot = Pivot();
		moved = 0;
	}

	public void Pinch(float amount) {
		distance -= amount;
		if (distance <= minDistance) {
			distance = minDistance;
			if (OnMaxZoomReached != null) {
				OnMaxZoomReached();
			}
		}
	}

	Vector3 Pivot() {
		return target != null ? target.position : transform.position + transform.forward * distance;
	}

	void Place(Vector3 pivot) {
		transform.rotation = Quaternion.Euler(pitch, yaw, 0);
		transform.position = pivot - transform.forward * distance;
	}

	void LateUpdate() {
		if (next == null) {
			if (target != null) {
				Place(target.position);
			}
			return;
		}
		moved += Time.deltaTime;
		float k = moveTime > 0 ? Mathf.Clamp(moved / moveTime, 0, 1) : 1;
		yaw = fromYaw + (next.yaw - fromYaw) * k;
		pitch = fromPitch + (next.pitch - fromPitch) * k;
		distance = fromDistance + (next.distance - fromDistance) * k;
		Place(fromPivot + (next.Pivot() - fromPivot) * k);
		if (k >= 1) {
			target = next.target;
			next = null;
			if (GameManager.instance != null) {
				GameManager.instance.UnlockInterface();
			}
		}
	}
}
