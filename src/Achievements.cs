/*
 * Plays a sound, then shows achievements if the local user is authenticated.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

[System.Serializable]
public class Achievements : MonoBehaviour
{
	void OnTouchDown () 
	{
	   audio.Play();
		if(Social.localUser.authenticated)            
			Social.ShowAchievementsUI();
	}
}
