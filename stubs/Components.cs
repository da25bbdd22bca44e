// Stand-in for the Unity engine's components (Transform, behaviours, Renderer, Skybox, AudioSource),
// Material and Collision: plain data that the scripts read and set.
using System;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	// There is no parenting, so position and localPosition are one value.
	public class Transform : Component {
		public Vector3 position { get; set; }
		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 forward => Vector3.From(System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitZ, rotation.value));
	}

	public class Renderer : Component {
		public bool enabled { get; set; } = true;
	}

	public class Skybox : Behaviour {
		public Material material { get; set; }
	}

	public class AudioSource : Behaviour {
	}

	public class Material : Object {
	}

	// What a collision hands each side: the other object.
	public class Collision {
		public Collision(GameObject other) {
			gameObject = other;
		}

		public GameObject gameObject { get; }
		public Transform transform => gameObject.transform;
	}
}
