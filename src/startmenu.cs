/*
 * Each frame, checks two keys set in the inspector and loads the play scene or the credits scene.
 */
using UnityEngine;

[System.Serializable]
public class startmenu : MonoBehaviour {
	
	public KeyCode s;
	public KeyCode c;

	void  Start (){}

	void  Update ()
	{
		
		if (Input.GetKeyDown(s)){
			Application.LoadLevel("scene2");
			}
		if (Input.GetKeyDown(c)){
			Application.LoadLevel("infocredits");
			}
	}
    public void Main() {}
}
