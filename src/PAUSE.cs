/*
 * Each touch plays a sound and toggles the pause: time scale 0 with the overlay shown, or time
 * scale 1 with it hidden.
 */
using UnityEngine;

public class PAUSE : MonoBehaviour {
	public bool paused = false;
	public GameObject pausedgui;
	public virtual void OnTouchDown () {
	
	audio.Play();
		 
		if(paused==false)
		{
		Time.timeScale = 0; // pause
		paused = true;
		pausedgui.SetActive(true); // make gui visible.
		}
		else
		{
		Time.timeScale = 1;
		paused = false;
		pausedgui.SetActive(false);
		}
		
	}
	public virtual void Main() {}

}
