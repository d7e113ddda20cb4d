/*
 * At scene start, forces a 2:3 camera aspect and starts music unless a Music-tagged object is
 * already playing. On first run it hides the menu and shows the welcome screen, because
 * TutorialDone reads as 0 until WelcomeScreenClose stores 2.
 */
using UnityEngine;

[System.Serializable]
public class aspect35 : MonoBehaviour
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
camera.aspect = 2f/3f;	
	
// REPRODUZCO LA MUSICA
Music = GameObject.FindGameObjectWithTag("Music");
	
	// A Music object that exists but is silent is destroyed and replaced by Music2.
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
	
	LEAD.renderer.enabled=false; 
	Info.renderer.enabled=false; 
	moreGames.renderer.enabled=false;
	WelcomeSreen.SetActive(true);
	}
}
}
