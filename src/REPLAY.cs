/*
 * On touch it plays a sound, hides the score texts and animates the replay and score buttons out.
 * After a wait it clears PLAYERMOVE.dead and reloads the current level.
 */
using UnityEngine;
using System.Collections;

public class REPLAY : MonoBehaviour {
	public GameObject BTTNREPLAY;
	public GameObject BTTNSCORE;
	public GameObject TXTAGAIN;
	public GameObject TXTHOME;
	public GameObject TXTBESTSCORE;
	public GameObject TXTHIGHSCORE;
	public GameObject TXTSCORE;
	public AnimationClip BTTNREPLAYOUT;
	public AnimationClip BTTSCOREOUT;
	
	IEnumerator  OnTouchDown (){
		audio.Play();
		TXTAGAIN.SetActive(false);
		TXTHOME.SetActive(false);
		TXTBESTSCORE.SetActive(false);
		TXTHIGHSCORE.SetActive(false);
		TXTSCORE.SetActive(false);
		BTTNSCORE.animation.Play(BTTSCOREOUT.name);
		BTTNREPLAY.animation.Play(BTTNREPLAYOUT.name);
		yield return new WaitForSeconds(BTTNREPLAY.animation.clip.length);
		// dead is static, so it survives LoadLevel. Resetting it here keeps SCOREOUT, SLOWS and
		// SPEEDOUT from reacting in the fresh scene.
		PLAYERMOVE.dead = false;
		Application.LoadLevel(Application.loadedLevel);
	}
	void  Main (){}
}
