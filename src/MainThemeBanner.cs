/*
 * When touched, plays its sound, shows the themes window and hides the options window.
 */
using UnityEngine;

public class MainThemeBanner : MonoBehaviour {
	
	public GameObject OptionsWindow;
	public GameObject ThemesWindow;
		
	void OnTouchDown(){
	audio.Play();
	ThemesWindow.SetActive(true);
	OptionsWindow.SetActive(false);	
	}
	
	void Main () {}
}
