/*
 * Closes the how-to-play panel on touch. It plays a sound and the middle line's out-animation,
 * waits 0.28 s, then brings back the menu objects and deactivates this object.
 */
using UnityEngine;
using System.Collections;

public class HowToPlayScript : MonoBehaviour {
	public GameObject title;
	public GameObject play;
	public GameObject score;
	public GameObject moreGames;
	public GameObject LEAD;
	public GameObject Info;
	
	public GameObject MiddleLineObj;
	public AnimationClip MiddleOut;
	
	IEnumerator  OnTouchDown (){
		audio.Play();
		MiddleLineObj.animation.Play(MiddleOut.name);
		yield return new WaitForSeconds(0.28f);
		title.SetActive(true);
		play.SetActive(true);
		score.SetActive(true);
		moreGames.SetActive(true);
		LEAD.SetActive(true);
		Info.SetActive(true);
		// SetActive does not re-enable a renderer that was switched off elsewhere, so these three
		// renderers are turned on directly.
		LEAD.renderer.enabled = true;
		Info.renderer.enabled = true;
		moreGames.renderer.enabled = true;
		gameObject.SetActive(false);
	}
	void  Main (){}
}
