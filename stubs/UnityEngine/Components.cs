// Stand-in for Unity 4's built-in components (Camera, Collider, Animation, ParticleSystem, Light, Renderer, Material, Texture,
// Rigidbody): they keep their state and do the plain geometry the scripts rely on; nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// A pinhole camera looking along its transform's forward axis.
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public static Camera main
		{
			get
			{
				foreach (Camera c in Engine.Find(typeof(Camera), false)) if (c.enabled && c.tag == "MainCamera") return c;
				return null;
			}
		}
		float TanHalf { get { return (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }
		Vector3 Local(Vector3 p, float depth)
		{
			return new Vector3((p.x / Screen.width * 2f - 1f) * TanHalf * Aspect * depth, (p.y / Screen.height * 2f - 1f) * TanHalf * depth, depth);
		}
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, transform.rotation * Local(position, 1f)); }
		public Ray ViewportPointToRay(Vector3 position) { return ScreenPointToRay(new Vector3(position.x * Screen.width, position.y * Screen.height, 0)); }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.position + transform.rotation * Local(position, position.z); }
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((l.x / (l.z * TanHalf * Aspect) + 1f) * 0.5f * Screen.width, (l.y / (l.z * TanHalf) + 1f) * 0.5f * Screen.height, l.z);
		}
	}

	// A box or sphere around the transform's position, sized by its scale.
	public abstract class Collider : Component
	{
		public bool enabled = true;
		internal abstract bool Intersect(Ray ray, float radius, out float distance);
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override bool Intersect(Ray ray, float radius, out float distance)
		{
			// The box is axis-aligned around the transform's position and ignores its rotation,
			// unlike Unity's, which turns with the object. A ray starting inside the box hits it
			// at distance 0 here, while Unity's Raycast never hits a collider from inside.
			Vector3 half = Vector3.Scale(size, transform.lossyScale) * 0.5f, c = transform.position;
			float near = 0f, far = float.PositiveInfinity;
			distance = 0;
			float[] o = { ray.origin.x - c.x, ray.origin.y - c.y, ray.origin.z - c.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] h = { Math.Abs(half.x) + radius, Math.Abs(half.y) + radius, Math.Abs(half.z) + radius };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-7f) { if (Math.Abs(o[i]) > h[i]) return false; continue; }
				float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2)); far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			distance = near;
			return true;
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override bool Intersect(Ray ray, float castRadius, out float distance)
		{
			Vector3 s = transform.lossyScale;
			float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))) + castRadius;
			Vector3 oc = ray.origin - transform.position;
			float b = Vector3.Dot(oc, ray.direction), c = Vector3.Dot(oc, oc) - r * r, disc = b * b - c;
			distance = 0;
			if (disc < 0) return false;
			float sq = (float)Math.Sqrt(disc);
			// A ray starting inside the sphere hits its far side here; Unity's Raycast reports no
			// hit from inside a collider.
			distance = -b - sq >= 0 ? -b - sq : -b + sq;
			return distance >= 0;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	// Legacy animation: clips are blank (the clip assets are not in the source); a state plays for its length.
	// The host fires a clip's events itself, by sending their messages.
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string clip = "default";
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// A name with no clip gets a new 1-second state here, where Unity's indexer gives
				// null. Play likewise returns true for any name, where Unity returns false for a
				// missing clip.
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.playing) return true; return false; } }
		public bool IsPlaying(string name) { return states.ContainsKey(name) && states[name].playing; }
		public bool Play() { return Play(clip); }
		public bool Play(string name)
		{
			foreach (AnimationState o in states.Values) o.playing = false;
			AnimationState s = this[name];
			if (s.speed >= 0 && s.time >= s.length) s.time = 0;
			s.playing = true;
			return true;
		}
		public void Stop() { foreach (AnimationState s in states.Values) { s.playing = false; s.time = 0; } }
		public int GetClipCount() { return states.Count; }
		internal void Advance(float dt)
		{
			foreach (AnimationState s in states.Values)
			{
				if (!s.playing) continue;
				s.time += dt * s.speed;
				if (s.time >= s.length || s.time <= 0 && s.speed < 0) { s.playing = false; s.time = s.speed < 0 ? 0 : s.length; }
			}
		}
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1f, time, length = 1f;
		internal bool playing;
		public float normalizedTime { get { return time / length; } set { time = value * length; } }
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Light : Behaviour { }

	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { Texture t; return textures.TryGetValue(propertyName, out t) ? t : null; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { if (propertyName == "_MainTex") mainTextureOffset = offset; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] mats;
		/// <summary>
		/// Returns the stored material itself, where Unity's getter first makes a copy for this
		/// renderer.
		/// </summary>
		public Material material { get { return materials[0]; } set { materials = new Material[] { value }; } }
		public Material[] materials { get { if (mats == null) mats = new Material[] { new Material() }; return mats; } set { mats = value; } }
	}
}
