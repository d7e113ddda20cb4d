/*
 * Shows the saved slows count in this TextMesh, refreshed every frame.
 */
using UnityEngine;

public class SlowsIndicator : MonoBehaviour {

	void  Update (){
		((TextMesh)gameObject.GetComponent(typeof(TextMesh))).text = PlayerPrefs.GetInt("slows").ToString();
	}
	void  Main (){}
}
