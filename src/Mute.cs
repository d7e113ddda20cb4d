using UnityEngine;

/// <summary>
/// AudioListener.volume is global to the game, so the field and label take it up again on reload.
/// </summary>
public class Mute : MonoBehaviour {
	public bool mute;
	
	void  Start (){
		if (AudioListener.volume == 0.0f){
			mute = true;
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = "sound:off";
		}
	}
	
	void  OnTouchDown (){
		if (mute == false){
			mute = true;
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = "sound:off";
			AudioListener.volume = 0.0f;
		} else {
			mute = false;
			((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = "sound:on";
			AudioListener.volume = 1.0f;
		}
	}
	void  Main (){}
}
