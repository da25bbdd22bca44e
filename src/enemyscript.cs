/*
 * Loads the gameover scene and logs ENEMY when an object tagged player1 collides with this one.
 */
using System;
using UnityEngine;

[Serializable]
public class enemyscript : MonoBehaviour {
	public virtual void Start() {
	}

	public virtual void OnCollisionEnter(Collision hit) {
		if (hit.gameObject.tag == "player1") {
			Application.LoadLevel("gameover");
			print("ENEMY");
		}
	}

	public virtual void Update() {
	}

	public virtual void Main() {
	}
}
