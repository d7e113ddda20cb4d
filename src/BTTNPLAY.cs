/*
 * Plays this object's sound when touched and loads the scene named in the string at once.
 */
using UnityEngine;

public class BTTNPLAY : MonoBehaviour {
	public GameObject title;
	public GameObject score;
	public int SIZE;
	public int i;
	void  OnTouchDown (){
		audio.Play();
		Application.LoadLevel("LEVEL4''");
	}
	void  Main (){}
	
	
}
