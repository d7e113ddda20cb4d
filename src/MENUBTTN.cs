using UnityEngine;

public class MENUBTTN : MonoBehaviour {

	public GameObject BANNER;
    public virtual void OnTouchDown () {
	// Reset the static flag here, as it outlives the scene load.
	PLAYERMOVE.dead = false;	

	Application.LoadLevel("MENU");  // back to the menu
	// Restore time in case the menu was opened during a pause.
	Time.timeScale = 1; // no more pause
	
	Destroy(BANNER);
	
	}
	public virtual void Main() {}

}
