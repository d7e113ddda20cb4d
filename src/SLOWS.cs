/*
 * Slow-down button: a touch spends one saved slow to lower MAIN.SPEED by 1, and after death the
 * button slides left 0.3 units each frame.
 */
using UnityEngine;
using System.Collections;

public class SLOWS : MonoBehaviour {
	public GameObject camara;
	public int tempslows;
	public GameObject BackgroundArrows;
	
	IEnumerator  Start (){
		yield return new WaitForSeconds(0.1f);
		animation.Play(); 
		tempslows = PlayerPrefs.GetInt("slows");
		}
	
	
	void  OnTouchDown (){
		audio.Play();
		// Example: SPEED 4 with 2 slows becomes SPEED 3 with 1 slow; at SPEED 3 a touch only plays
		// the sound.
		if(MAIN.SPEED >= 4){
			tempslows = PlayerPrefs.GetInt("slows");
			if(tempslows >= 1){
				tempslows -= 1;
				PlayerPrefs.SetInt("slows", tempslows);
				MAIN.SPEED -= 1;
			}
		}
	}
	
	
	void  Update (){
		bool dead = true;
		((TextMesh)transform.GetComponent(typeof (TextMesh))).text = PlayerPrefs.GetInt("slows").ToString();
		
		if(PLAYERMOVE.dead == dead){
			transform.position = new Vector3(transform.position.x-0.3f, transform.position.y, transform.position.z);
			}
	}
	
	void  Main (){}
	
	
}
