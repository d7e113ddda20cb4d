/*
 * Closes the more-games panel on touch. It plays a sound and the middle line's out-animation and
 * waits 0.28 s. The menu objects and the more-games button then return and this object
 * deactivates.
 */
using UnityEngine;
using System.Collections;

public class MoreGamesScript : MonoBehaviour {
	public GameObject title;
	public GameObject play;
	public GameObject score;
	public GameObject info;
	public GameObject LEAD;
	public GameObject MoreGamesGUI;
	
	public GameObject MiddleLineObj;
	public AnimationClip MiddleOut;
	
	
	IEnumerator  OnTouchDown (){
		audio.Play();
		MiddleLineObj.animation.Play(MiddleOut.name);
		yield return new WaitForSeconds(0.28f);
		title.SetActive(true);
		play.SetActive(true);
		score.SetActive(true);
		info.SetActive(true);
		LEAD.SetActive(true);
		// Activating the object alone would not turn a disabled renderer back on.
		MoreGamesGUI.renderer.enabled = true;
		MoreGamesGUI.SetActive(true);
		gameObject.SetActive(false);
	}
	void  Main (){}
}
