/*
 * Keeps this object distance units behind target on z, matching its x and y each frame, and
 * destroys any object that collides with it after logging that object's tag.
 */
using System;
using UnityEngine;

[Serializable]
public class OBJDestroyer : MonoBehaviour {
	public Transform target;
	public int distance = 10;

	public virtual void Start() {
	}

	public virtual void OnCollisionEnter(Collision hit) {
		print("hit!" + hit.gameObject.tag);
		UnityEngine.Object.Destroy(hit.gameObject);
	}

	public virtual void Update() {
		transform.position = new Vector3(){
			x = target.position.x,
			y = target.position.y,
			z = target.position.z - distance
		};
	}

	public virtual void Main() {
	}
}
