/*
 * Places this object at the target's x and y and 10 units behind it on z, every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class follow2 : MonoBehaviour {
	public Transform target;

	public virtual void Start() {
	}

	public virtual void Update() {
		transform.position = new Vector3(){
			x = target.position.x,
			y = target.position.y,
			z = target.position.z - 10
		};
	}

	public virtual void Main() {
	}
}
