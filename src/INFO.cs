/*
 * Opens the how-to-play panel on touch. It hides the menu objects and this button's renderer,
 * plays the middle line's in-animation, waits 0.3 s, then shows the panel and deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class INFO : MonoBehaviour {
	public GameObject title;
	public GameObject play;
	public GameObject score;
	public GameObject moreGames;
	public GameObject LEAD;
	
	public GameObject HowToPlay;
	public GameObject MiddleLineObj;
	public AnimationClip MiddleIn;
	
	IEnumerator  OnTouchDown (){
		title.SetActive(false);
		play.SetActive(false);
		score.SetActive(false);
		moreGames.SetActive(false);
		LEAD.SetActive(false);
		gameObject.renderer.enabled = false;
		MiddleLineObj.animation.Play(MiddleIn.name);
		yield return new WaitForSeconds(0.3f);
		HowToPlay.SetActive(true);
		gameObject.SetActive(false);
	}
	void  Main (){}
}
