/*
 * Skin button: a touch saves ColorNumber under the PlayerColor key that PlayerColor reads at scene
 * start. Update then turns on exactly one of the six Selected markers for the saved value.
 */
using UnityEngine;

public class SkinPicker : MonoBehaviour {
	public int ColorNumber;
	public GameObject Selected1;
	public GameObject Selected2;
	public GameObject Selected3;
	public GameObject Selected4;
	public GameObject Selected5;
	public GameObject Selected6;
	
	void  OnTouchDown (){
	// ColorNumber is saved as given; a value outside 1 to 6 later reads as skin 1, both here and
	// in PlayerColor.
	PlayerPrefs.SetInt("PlayerColor", ColorNumber);
	audio.Play();
	}
	
	
	void  Update (){
	// Because PlayerPrefs is read every frame, a touch on any picker moves the marker on the next
	// frame.
	var temp = PlayerPrefs.GetInt("PlayerColor");
	
	if(temp == 1){
			Selected1.SetActive(true);
			Selected2.SetActive(false);
			Selected3.SetActive(false);
			Selected4.SetActive(false);
			Selected5.SetActive(false);
			Selected6.SetActive(false);
	}
	else if(temp == 2){
			Selected1.SetActive(false);
			Selected2.SetActive(true);
			Selected3.SetActive(false);
			Selected4.SetActive(false);
			Selected5.SetActive(false);
			Selected6.SetActive(false);
	}
	else if(temp == 3){
			Selected1.SetActive(false);
			Selected2.SetActive(false);
			Selected3.SetActive(true);
			Selected4.SetActive(false);
			Selected5.SetActive(false);
			Selected6.SetActive(false);
	}
	else if(temp == 4){
			Selected1.SetActive(false);
			Selected2.SetActive(false);
			Selected3.SetActive(false);
			Selected4.SetActive(true);
			Selected5.SetActive(false);
			Selected6.SetActive(false);
	}
	else if(temp == 5){
			Selected1.SetActive(false);
			Selected2.SetActive(false);
			Selected3.SetActive(false);
			Selected4.SetActive(false);
			Selected5.SetActive(true);
			Selected6.SetActive(false);
	}
	else if(temp == 6){
			Selected1.SetActive(false);
			Selected2.SetActive(false);
			Selected3.SetActive(false);
			Selected4.SetActive(false);
			Selected5.SetActive(false);
			Selected6.SetActive(true);
	}
	else{
			// An unset key reads 0 and lands here, marking the first skin, just as PlayerColor's
			// default branch uses the first skin's material.
			Selected1.SetActive(true);
			Selected2.SetActive(false);
			Selected3.SetActive(false);
			Selected4.SetActive(false);
			Selected5.SetActive(false);
			Selected6.SetActive(false);
		}
	}
	void  Main (){}
}
