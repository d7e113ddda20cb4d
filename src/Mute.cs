using UnityEngine;

/// <summary>
/// The mute state lives only in this field, so it is lost on reload, while AudioListener.volume is
/// global to the game.
/// </summary>
public class Mute : MonoBehaviour {
	public bool mute;
	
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
