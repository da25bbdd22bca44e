/*
 * Each frame turns this object toward the object tagged Player and moves it forward at moveSpeed
 * units per second, so it chases by steering.
 */
using System;
using UnityEngine;

[Serializable]
public class follow : MonoBehaviour {
	public Transform target;
	public int moveSpeed = 3;
	public int rotationSpeed = 3;
	public Transform myTransform;

	public virtual void Awake() {
		myTransform = transform;
	}

	public virtual void Start() {
		target = GameObject.FindWithTag("Player").transform;
	}

	public virtual void Update() {
		// The Slerp fraction is rotationSpeed * deltaTime: at 3 and 60 fps that is 0.05, so each
		// frame turns it 5% of the remaining angle.
		myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
		myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
	}

	public virtual void Main() {
	}
}
