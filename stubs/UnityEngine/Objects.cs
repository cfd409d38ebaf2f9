// A stand-in for the Unity engine (not served by any registry): objects, components and transforms.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		public static implicit operator bool (Object o) => o != null && !o.destroyed;

		// Copies the object with its children and components; script fields that point inside it point at the copy's own parts.
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			var copies = new Dictionary<object, object>();
			// Only a GameObject can be copied: passing a component throws here, where Unity copies
			// the component's object.
			var copy = Copy((GameObject)(Object)original, null, copies);
			copy.name += "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			foreach (var pair in copies)
				if (pair.Key is MonoBehaviour)
					foreach (var field in pair.Key.GetType().GetFields())
						if (field.GetValue(pair.Value) is object value && copies.TryGetValue(value, out var own)) field.SetValue(pair.Value, own);
			return (T)(Object)copy;
		}

		static GameObject Copy (GameObject original, Transform parent, Dictionary<object, object> copies) {
			var copy = new GameObject(original.name);
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			copy.active = original.active;
			copy.transform.parent = parent;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			foreach (var component in original.components) {
				var c = (Component)Activator.CreateInstance(component.GetType());
				// Copies public fields only, while Unity also copies private serialized ones.
				foreach (var field in component.GetType().GetFields()) field.SetValue(c, field.GetValue(component));
				c.gameObject = copy;
				copy.components.Add(c);
				copies[component] = c;
			}
			foreach (var child in original.transform.children) Copy(child.gameObject, copy.transform, copies);
			return copy;
		}

		// Removed from the scene at the end of the frame.
		public static void Destroy (Object o) => o.destroyed = true;
	}

	public class GameObject : Object {
		public readonly Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		internal bool gone => destroyed || transform.parent != null && transform.parent.gameObject.gone;
		public void SetActive (bool value) => active = value;
		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		/// <summary>
		/// The transform is not in the component list, so GetComponent&lt;Transform&gt;() gives
		/// null here, unlike Unity.
		/// </summary>
		public T GetComponent<T> () where T : Component => transform.GetComponent<T>();
		public Collider collider => GetComponent<Collider>();
		public Renderer renderer => GetComponent<Renderer>();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal Component GetComponent (Type type) => gameObject.components.Find(type.IsInstanceOfType);
		public T GetComponent<T> () where T : Component => (T)GetComponent(typeof(T));
		public Collider collider => GetComponent<Collider>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 localPosition, localScale = Vector3.one;
		internal Quaternion localRotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		// Keeps the local position, rotation and scale.
		public Transform parent {
			get => parentTransform;
			// Unity's setter keeps the world position instead of the local one.
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}
		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
			set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
		}
		public Quaternion rotation {
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}
		internal Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(localScale, parentTransform.lossyScale);
		public Vector3 TransformPoint (float x, float y, float z) => TransformPoint(new Vector3(x, y, z));
		public Vector3 TransformPoint (Vector3 p) {
			var v = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parentTransform == null ? v : parentTransform.TransformPoint(v);
		}
		internal Vector3 InverseTransformPoint (Vector3 p) {
			var v = Quaternion.Inverse(localRotation) * ((parentTransform == null ? p : parentTransform.InverseTransformPoint(p)) - localPosition);
			return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}
		/// <summary>
		/// worldUp is ignored here, unlike Unity.
		/// </summary>
		public void LookAt (Transform target, Vector3 worldUp) => rotation = Quaternion.LookRotation(target.position - position);
	}

	// A box of its size times the object's scale, at the object's position, along the world's axes.
	public class Collider : Component {
		public bool enabled = true;
		public Vector3 size = Vector3.one;
		internal Vector3 Extent => Vector3.Scale(size, transform.lossyScale) * 0.5f;

		public bool Raycast (Ray ray, out RaycastHit hit, float maxDistance) {
			Vector3 centre = transform.position, extent = Extent;
			float near = 0, far = maxDistance;
			for (int i = 0; i < 3; i++) {
				float a = (centre[i] - extent[i] - ray.origin[i]) / ray.direction[i], b = (centre[i] + extent[i] - ray.origin[i]) / ray.direction[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			// The hit is left empty, while Unity fills in its point and distance.
			hit = default;
			return near <= far;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1;
		internal Vector3 force;
		public void AddRelativeForce (Vector3 f) => force = force + transform.rotation * f;
	}

	public class AudioSource : Component {
		public float volume = 1;
		public AudioClip clip;
		public void Play () => PlayOneShot(clip);
		/// <summary>
		/// Prints the clip's name and the volume instead of playing the sound, and Stop does
		/// nothing.
		/// </summary>
		public void PlayOneShot (AudioClip c) => Console.WriteLine("sound " + c.name + " " + volume);
		public void Stop () { }
	}

	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class TextAsset : Object { public string text; }
	public class Material { public Color color; }
	public class Renderer : Component { public Material material; }
	public class SpriteRenderer : Renderer { public Sprite sprite; }
	public class TextMesh : Component { public string text; }

	// A plain perspective camera on an 800 x 600 screen, 200 pixels to a unit at unit depth.
	public class Camera : Component {
		public static Camera main;
		public Vector3 WorldToScreenPoint (Vector3 p) {
			var v = transform.InverseTransformPoint(p);
			return new Vector3(400 + 200 * v.x / v.z, 300 + 200 * v.y / v.z, v.z);
		}
		public Vector3 ScreenToWorldPoint (Vector3 s) => transform.TransformPoint((s.x - 400) * s.z / 200, (s.y - 300) * s.z / 200, s.z);
		public Ray ScreenPointToRay (Vector3 s) => new Ray(transform.position, (ScreenToWorldPoint(new Vector3(s.x, s.y, 1)) - transform.position).normalized);
	}
}
