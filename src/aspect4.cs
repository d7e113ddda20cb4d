/*
 * At scene start, sets a portrait camera aspect and starts Music2 unless tagged music is already
 * playing, then hides the menu behind the welcome screen until TutorialDone is 2.
 */
using UnityEngine;

[System.Serializable]
public class aspect4 : MonoBehaviour
{
public GameObject WelcomeSreen;
public GameObject title;
public GameObject play;
public GameObject score;
public GameObject moreGames;
public GameObject LEAD;
public GameObject Info;

public GameObject Music2;
private GameObject Music;

void Start () {
// 0.5625 is 9/16, so the view is nine units wide for every sixteen tall.
camera.aspect = 0.5625f;

// REPRODUZCO LA MUSICA
Music = GameObject.FindGameObjectWithTag("Music");
	
	if(Music == null)
	Music2.SetActive(true);
	
	else if(Music.audio.isPlaying==false)
	{
	Music2.SetActive(true);
	Object.Destroy(Music.gameObject);
	}



if ( PlayerPrefs.GetInt("TutorialDone") != 2)
	{
	title.SetActive(false);
	play.SetActive(false);
	score.SetActive(false);
	moreGames.SetActive(false);
	LEAD.SetActive(false); 
	Info.SetActive(false); 
	
	LEAD.renderer.enabled=false; 
	Info.renderer.enabled=false; 
	moreGames.renderer.enabled=false;

	WelcomeSreen.SetActive(true);
	}
	
}
}
