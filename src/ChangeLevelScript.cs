/*
 * Switches the game's theme when an object tagged player1 collides with this one. Its own tag
 * toys, strega or lsd sets script11.level to 3, 1 or 2, and the next terrain tile reads that value
 * to choose its road and props. Each branch also loads the main camera's skybox material from
 * Resources by name. It turns the Box001 and Box002 renderers on only for lsd, enables just one of
 * sound1, sound2 and sound3, and disables sound.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeLevelScript : MonoBehaviour {
	public KeyCode keypad;
	public Material skybox1;
	public int uno = 1;

	public virtual void Awake() {
		// Awake runs before Start, so the 60 fps target is in place before the first frame.
		Application.targetFrameRate = 60;
	}

	public virtual void Start() {
	}

	public virtual void OnCollisionEnter(Collision hit) {
		if (hit.gameObject.tag == "player1") {
			if (this.tag == "toys") {
				// script11.level is static, so this one write reaches every script11 instance at
				// once.
				script11.level = 3;
				script11.transition = true;
				GameObject.Find("Box001").renderer.enabled = false;
				GameObject.Find("Box002").renderer.enabled = false;

				((Skybox)GameObject.Find("Main Camera").GetComponent(typeof(Skybox))).material = (Material)Resources.Load("Sky Toon", typeof(Material));
				GameObject.Find("sound1").audio.enabled = false;
				GameObject.Find("sound2").audio.enabled = true;
				GameObject.Find("sound3").audio.enabled = false;
				GameObject.Find("sound").audio.enabled = false;
			}
			if (this.tag == "strega") {
				script11.level = 1;
				script11.transition = true;
				GameObject.Find("Box001").renderer.enabled = false;
				GameObject.Find("Box002").renderer.enabled = false;

				((Skybox)GameObject.Find("Main Camera").GetComponent(typeof(Skybox))).material = (Material)Resources.Load("Sky Macabro", typeof(Material));
				GameObject.Find("sound1").audio.enabled = true;
				GameObject.Find("sound2").audio.enabled = false;
				GameObject.Find("sound3").audio.enabled = false;
				GameObject.Find("sound").audio.enabled = false;
			}
			if (this.tag == "lsd") {
				script11.level = 2;
				script11.transition = true;
				GameObject.Find("Box001").renderer.enabled = true;
				GameObject.Find("Box002").renderer.enabled = true;

				((Skybox)GameObject.Find("Main Camera").GetComponent(typeof(Skybox))).material = (Material)Resources.Load("Sky Psichedelic", typeof(Material));
				GameObject.Find("sound1").audio.enabled = false;
				GameObject.Find("sound2").audio.enabled = false;
				GameObject.Find("sound3").audio.enabled = true;
				GameObject.Find("sound").audio.enabled = false;
			}
		}
	}

	public virtual void Update() {
	}

	public virtual void Main() {
	}
}
