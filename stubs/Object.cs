// Stand-in for the Unity engine's objects: Object, GameObject and the scene of live objects they join.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }

		// A new live GameObject copied from the original, with a copy of each of its components bound to it.
		public static Object Instantiate(Object original) {
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			clone.components.Clear();
			foreach (Component part in source.components)
				clone.Bind((Component)part.MemberwiseClone());
			clone.SendMessage("Awake");
			return clone;
		}

		public static void Destroy(Object obj) {
			GameObject.scene.Remove(obj as GameObject);
		}

		public static Object[] FindObjectsOfType(Type type) {
			return GameObject.scene.Concat<Object>(GameObject.scene.SelectMany(g => g.components)).Where(type.IsInstanceOfType).ToArray();
		}
	}

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public string tag { get; set; } = "Untagged";
		public Transform transform => (Transform)components[0];
		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));
		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
			Bind(new Transform());
		}

		public static GameObject Find(string name) {
			return scene.Find(g => g.name == name);
		}

		public static GameObject FindWithTag(string tag) {
			return scene.Find(g => g.tag == tag);
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public T AddComponent<T>() where T : Component, new() {
			T part = new T();
			Bind(part);
			Deliver(part, "Awake", null);
			return part;
		}

		// Calls the method of that name, public or not, on each behaviour of this object.
		public void SendMessage(string methodName, object value = null) {
			foreach (Component part in components.ToArray())
				Deliver(part, methodName, value);
		}

		internal void Bind(Component part) {
			part.gameObject = this;
			components.Add(part);
		}

		static void Deliver(Component part, string methodName, object value) {
			MethodInfo method = part.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (part is MonoBehaviour && method != null)
				method.Invoke(part, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}
}
