/*
 * Loads the intro scene as soon as either the back key or the ret key is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class creditmenu : MonoBehaviour {
	public KeyCode back;
	public KeyCode ret;

	public virtual void Start() {
	}

	public virtual void Update() {
		if (Input.GetKeyDown(back) || Input.GetKeyDown(ret)) {
			Application.LoadLevel("intro");
		}
	}

	public virtual void Main() {
	}
}
