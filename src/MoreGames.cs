/*
 * Opens the more-games panel bd on touch. It hides the menu objects and this button's renderer,
 * plays the middle line's in-animation, waits 0.3 s, then shows bd and deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class MoreGames : MonoBehaviour {
	public GameObject title;
	public GameObject play;
	public GameObject score;
	public GameObject info;
	public GameObject LEAD;
	
	public GameObject bd;
	public GameObject MiddleLineObj;
	public AnimationClip MiddleIn;
	

	IEnumerator  OnTouchDown (){
		title.SetActive(false);
		play.SetActive(false);
		score.SetActive(false);
		info.SetActive(false);
		LEAD.SetActive(false);
		gameObject.renderer.enabled = false;
		MiddleLineObj.animation.Play(MiddleIn.name);
		yield return new WaitForSeconds(0.3f);
		bd.SetActive(true);
		gameObject.SetActive(false);
	}
	void  Main (){}
}
