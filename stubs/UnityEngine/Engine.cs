// A plain stand-in for the Unity engine: only the members this project calls, a frame loop, no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
	internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z){}
	internal N.Vector3 V => new N.Vector3(x, y, z);
	public static Vector3 up => new Vector3(0, 1, 0);
	public static Vector3 forward => new Vector3(0, 0, 1);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.V + b.V);
	public static Vector3 operator -(Vector3 a) => new Vector3(-a.V);
	public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.V * f);
	public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a.V, b.V);
}

public struct Quaternion {
	N.Quaternion q;
	Quaternion(N.Quaternion q){ this.q = q; }
	public static Quaternion identity => new Quaternion(N.Quaternion.Identity);
	public static Quaternion Euler(float x, float y, float z) => new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y / D, x / D, z / D));
	const float D = 180 / MathF.PI;
	public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)));
	public static Vector3 operator *(Quaternion r, Vector3 v) => new Vector3(N.Vector3.Transform(v.V, r.q));
}

public struct Color {
	public float r, g, b;
	public Color(float r, float g, float b){ this.r = r; this.g = g; this.b = b; }
	public static Color Lerp(Color x, Color y, float t) => new Color(Mathf.Lerp(x.r, y.r, t), Mathf.Lerp(x.g, y.g, t), Mathf.Lerp(x.b, y.b, t));
	public override string ToString() => $"RGB({r:0.00}, {g:0.00}, {b:0.00})";
}

public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1); }

public static class Time { public static float deltaTime; }

public class HideInInspector : Attribute {}

public class Object {
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation){
		// The copy keeps the original's name, whereas Unity appends "(Clone)".
		GameObject from = (GameObject)original, copy = new GameObject(from.name);
		copy.activeSelf = false;
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		foreach (Component c in from.components.Skip(1)) {
			Component n = (Component)Activator.CreateInstance(c.GetType());
			// Only public fields are copied, while Unity also copies private fields marked
			// SerializeField.
			foreach (var f in c.GetType().GetFields()) f.SetValue(n, f.GetValue(c));
			copy.Add(n);
		}
		// The copy is always activated, while Unity gives a clone the active state of its
		// original.
		copy.SetActive(true);
		return copy;
	}
}

public class GameObject : Object {
	internal static List<GameObject> All = new List<GameObject>();
	internal string name;
	internal List<Component> components = new List<Component>();
	public bool activeSelf { get; internal set; } = true;
	public readonly Transform transform;

	public GameObject(string name){ this.name = name; All.Add(this); transform = AddComponent<Transform>(); }
	public static GameObject Find(string name) => All.FirstOrDefault(g => g.activeSelf && g.name == name);
	public Light light => GetComponent<Light>();
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	public T AddComponent<T>() where T : Component, new() { T c = new T(); Add(c); return c; }
	public void SetActive(bool on){ activeSelf = on; Wake(); }
	internal void Add(Component c){ c.gameObject = this; components.Add(c); Wake(); }

	// Awake runs once a component, once its object is active.
	void Wake(){
		foreach (Component c in components.ToList()) if (activeSelf && !c.awake) { c.awake = true; Engine.Run(c, "Awake"); }
	}

	internal static List<T> Live<T>() => All.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToList();
}

public class Component : Object {
	internal bool awake;
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public Light light => gameObject.light;
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component {}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation = Quaternion.identity;
	public Vector3 forward => rotation * Vector3.forward;
	public void Translate(float x, float y, float z){ position += rotation * new Vector3(x, y, z); }
}

public class Light : Component { public float intensity; public Color color; }

public class Camera : Component { public Color backgroundColor; }

public class Rigidbody : Component {
	public Vector3 velocity;
	// ForceMode.Force: a 0.02 s step, mass 1.
	public void AddForce(Vector3 force){ velocity += force * 0.02f; }
}

public class BoxCollider : Component { public Vector3 size = new Vector3(1, 1, 1); }

public struct RaycastHit { public BoxCollider collider; }

public static class Physics {
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance){
		hit = default;
		N.Vector3 d = N.Vector3.Normalize(direction.V);
		foreach (BoxCollider box in GameObject.Live<BoxCollider>()) {
			N.Vector3 c = box.transform.position.V - origin.V, h = box.size.V / 2, t1 = (c - h) / d, t2 = (c + h) / d;
			N.Vector3 lo = N.Vector3.Min(t1, t2), hi = N.Vector3.Max(t1, t2);
			float near = MathF.Max(lo.X, MathF.Max(lo.Y, lo.Z)), far = MathF.Min(hi.X, MathF.Min(hi.Y, hi.Z));
			if (near >= 0 && near <= far && near <= distance) { distance = near; hit.collider = box; }
		}
		return hit.collider != null;
	}
}

// Unity's loop: FixedUpdate, rigidbodies move, Update.
public static class Engine {
	public static void Frame(float seconds){
		Time.deltaTime = seconds;
		// FixedUpdate runs once per frame whatever its length, whereas Unity runs it at a fixed
		// interval, possibly several times a frame.
		Call("FixedUpdate");
		// Bodies move by velocity times the frame length, with no gravity or collisions, unlike
		// Unity's physics, which applies gravity by default.
		foreach (Rigidbody r in GameObject.Live<Rigidbody>()) r.transform.position += r.velocity * seconds;
		Call("Update");
	}

	public static void Clear(){ GameObject.All.Clear(); }

	static void Call(string step){ foreach (Component c in GameObject.Live<Component>()) if (c.gameObject.activeSelf) Run(c, step); }

	internal static void Run(Component c, string step){
		c.GetType().GetMethod(step, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
	}
}
}
