/*
 * On touch, plays a sound, starts the MiddleOut clip on the middle line, waits 0.28 seconds, then
 * reactivates the menu objects and their renderers, stores TutorialDone as 2 so the aspect scripts
 * skip the welcome screen later, and deactivates ObjectToClose.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WelcomeScreenClose : MonoBehaviour
{
public GameObject title;
public GameObject play;
public GameObject score;
public GameObject moreGames;
public GameObject ACH;
public GameObject LEAD;
public GameObject Info;

public GameObject MiddleLineObj;
public AnimationClip MiddleOut;

public GameObject ObjectToClose;

IEnumerator OnTouchDown () {

audio.Play();

MiddleLineObj.animation.Play(MiddleOut.name);
    yield return new WaitForSeconds(0.28f);

title.SetActive(true);
play.SetActive(true);
score.SetActive(true);
moreGames.SetActive(true);
ACH.SetActive(true);
LEAD.SetActive(true);
Info.SetActive(true);

LEAD.renderer.enabled=true; 
Info.renderer.enabled=true; 
moreGames.renderer.enabled=true;
	
PlayerPrefs.SetInt("TutorialDone", 2);
	
ObjectToClose.SetActive(false);

}
}
