/*
 * At scene start, forces a 3:4 camera aspect and starts Music2 unless tagged music is already
 * playing. Until TutorialDone is 2 it hides the menu and shows the welcome screen.
 */
using UnityEngine;

[System.Serializable]
public class aspectiPad : MonoBehaviour
{
public GameObject WelcomeSreen;
public GameObject title;
public GameObject play;
public GameObject score;
public GameObject moreGames;
public GameObject ACH;
public GameObject LEAD;
public GameObject Info;

public GameObject Music2;
private GameObject Music;

void Start () {
camera.aspect = 3f/4f;	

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
	ACH. SetActive(false); 
	LEAD.SetActive(false); 
	Info.SetActive(false);
	
	// Renderers are switched off too, and WelcomeScreenClose turns these three back on.
	LEAD.renderer.enabled=false; 
	Info.renderer.enabled=false; 
	moreGames.renderer.enabled=false;

	WelcomeSreen.SetActive(true);
	}
}
}
