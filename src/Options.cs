/*
 * Opens the options window on touch. It plays a sound, hides the menu objects, the how-to button
 * and this button's renderer, and runs the middle line's in-animation. After 0.3 s it shows the
 * window and deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class Options : MonoBehaviour {
	public GameObject title;
	public GameObject play;
	public GameObject score;
	public GameObject moreGames;
	
	public GameObject HowTo;
	
	public GameObject OptionsWindow;
	public GameObject MiddleLineObj;
	public AnimationClip MiddleIn;
	
	IEnumerator  OnTouchDown (){
		audio.Play();
		title.SetActive(false);
		play.SetActive(false);
		score.SetActive(false);
		moreGames.SetActive(false);
		HowTo.SetActive(false);
		gameObject.renderer.enabled = false;
		MiddleLineObj.animation.Play(MiddleIn.name);
		yield return new WaitForSeconds(0.3f);
		OptionsWindow.SetActive(true);
		gameObject.SetActive(false);
	}
	void  Main (){}
}
