// Stand-in for iTween (pixelplacement), a plain stand-in: each call adds an iTween component to the target that moves, turns or
// counts a value over 'time' seconds of frames (linear easing for every easetype), then sends 'oncomplete' (DontRequireReceiver).
using UnityEngine;
using System.Collections;

/// <summary>
/// Each call adds a component with lower-cased copies of the arguments; its Update waits out any
/// delay, starts the tween in Begin, steps it each frame, then destroys itself and sends the
/// completion message.
/// </summary>
public class iTween : MonoBehaviour {

	string type;
	Hashtable args;
	float time, t;
	bool running;
	Vector3 from, to, done;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, "moveby", args); }
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "moveto", args); }
	public static void MoveTo(GameObject target, Vector3 position, float time) { Launch(target, "moveto", Hash("position", position, "time", time)); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, "rotateby", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotateto", args); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "valueto", args); }

	static void Launch(GameObject target, string type, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.type = type;
		tween.args = new Hashtable();
		foreach (DictionaryEntry e in args) {
			tween.args[((string)e.Key).ToLower()] = e.Value;
		}
		tween.time = tween.Get("time", 1);
		tween.t = -tween.Get("delay", 0);
	}

	float Get(string key, float standard) {
		return args.Contains(key) ? System.Convert.ToSingle(args[key]) : standard;
	}

	Vector3 Axes(Vector3 v) {
		return new Vector3(Get("x", v.x), Get("y", v.y), Get("z", v.z));
	}

	// As iTween does when a tween starts: a running tween of the same kind on the object is cancelled, or this one if both are the same.
	bool Begin() {
		foreach (iTween other in GetComponentsInChildren<iTween>()) {
			if (other == this || other.gameObject != gameObject || !other.running || other.type != type || type == "valueto") {
				continue;
			}
			bool same = other.args.Count == args.Count;
			foreach (DictionaryEntry e in args) {
				same = same && other.args.Contains(e.Key) && other.args[e.Key].Equals(e.Value);
			}
			Stop(same ? this : other);
			if (same) {
				return false;
			}
		}
		running = true;
		if (type == "moveby") {
			// Only x, y and z are read, so an 'amount' vector, which iTween accepts, is ignored in
			// this stub.
			to = Axes(Vector3.zero);
		} else if (type == "moveto") {
			from = transform.position;
			to = args.Contains("position") ? (Vector3)args["position"] : Axes(from);
		} else if (type == "rotateby") {
			to = Axes(Vector3.zero) * 360;
		} else if (type == "rotateto") {
			from = transform.eulerAngles;
			to = Axes(from);
			to = from + new Vector3(Turn(to.x - from.x), Turn(to.y - from.y), Turn(to.z - from.z));
		} else {
			// Only floats work here, unlike iTween, which also tweens vectors and colors.
			from = new Vector3(Get("from", 0), 0, 0);
			to = new Vector3(Get("to", 0), 0, 0);
		}
		return true;
	}

	static float Turn(float angle) {
		angle %= 360;
		return angle > 180 ? angle - 360 : angle < -180 ? angle + 360 : angle;
	}

	static void Stop(iTween tween) {
		tween.running = false;
		tween.enabled = false;
		Destroy(tween);
	}

	void Update() {
		t += Time.deltaTime;
		if (t < 0 || !running && !Begin()) {
			return;
		}
		float k = time > 0 ? Mathf.Clamp(t / time, 0, 1) : 1;
		Vector3 now = from + (to - from) * k;
		if (type == "moveby") {
			transform.position = transform.position + (now - done);
		} else if (type == "moveto") {
			transform.position = now;
		} else if (type == "rotateby") {
			transform.Rotate(now.x - done.x, now.y - done.y, now.z - done.z);
		} else if (type == "rotateto") {
			transform.eulerAngles = now;
		} else {
			args["onupdateparams"] = now.x;
			Call("onupdate");
		}
		done = now;
		if (k >= 1) {
			Stop(this);
			Call("oncomplete");
		}
	}

	void Call(string key) {
		if (!args.Contains(key)) {
			return;
		}
		GameObject target = args.Contains(key + "target") ? (GameObject)args[key + "target"] : gameObject;
		if (args.Contains(key + "params")) {
			target.SendMessage((string)args[key], args[key + "params"], SendMessageOptions.DontRequireReceiver);
		} else {
			target.SendMessage((string)args[key], SendMessageOptions.DontRequireReceiver);
		}
	}
}
