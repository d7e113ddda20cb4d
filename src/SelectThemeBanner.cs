/*
 * Theme banner: a touch saves the theme whose flag is set under themeID and presses the banner
 * smaller. Update restores full size when no finger touches the screen and shows the arrow for the
 * saved theme. threeInch picks a second set of y scales.
 */
using UnityEngine;

public class SelectThemeBanner : MonoBehaviour {
	public int ID;
	public bool Autumn;
	public bool Beach;
	public bool Ocean;
	public bool Classic;
	public bool Vivid;
	
	public GameObject AUTUMNarr;
	public GameObject BEACHarr;
	public GameObject CLASSICarr;
	public GameObject OCEANarr;
	public GameObject VIVIDarr;
	
	public bool threeInch;
	
	public int tempID;
	
	
	/// <summary>
	/// The flags are tested in the order Classic, Autumn, Beach, Ocean, Vivid, with no else. If
	/// several flags are set, each one is saved and Shrink runs once per flag, leaving the ID of
	/// the last one tested.
	/// </summary>
	void  OnTouchDown (){
		bool up = true;
		audio.Play();
	if(Classic == up){
	PlayerPrefs.SetInt("themeID", 4);
	print("Classic selected");
	
	Shrink();
	}
	
	if(Autumn == up){
	PlayerPrefs.SetInt("themeID", 1);
	print("Autumn selected");
	
	Shrink();
	}
	
	if(Beach == up){
	PlayerPrefs.SetInt("themeID", 2);
	print("Beach selected");
	
	Shrink();
	}
	
	if(Ocean == up){
	PlayerPrefs.SetInt("themeID", 3);
	print("Ocean selected");
	
	Shrink();
	}
	
	if(Vivid == up){
	PlayerPrefs.SetInt("themeID", 5);
	print("Vivid selected");
	
	Shrink();
	}
	}
	
	
	/// <summary>
	/// Pressed size: x becomes 1.4, and y becomes 0.185 with threeInch or 0.17 without; z is kept.
	/// </summary>
	void Shrink() {
		bool tempBool = true;
	if(threeInch == tempBool){
		gameObject.transform.localScale = new Vector3(1.4f, gameObject.transform.localScale.y, gameObject.transform.localScale.z);
		gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, 0.185f, gameObject.transform.localScale.z);
	}else{
	
		gameObject.transform.localScale = new Vector3(1.4f, gameObject.transform.localScale.y, gameObject.transform.localScale.z);
		gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, 0.17f, gameObject.transform.localScale.z);
	}
	}
	
	
	void  Update (){
		bool setting = true;
		// While any touch is down, the pressed size from Shrink stays. With no touch, a threeInch
		// banner goes back to 1.55 by 0.2 and other banners to 1.55 by 0.185.
		if(Input.touchCount == 0){
			if(threeInch == setting){
				gameObject.transform.localScale = new Vector3(1.55f, gameObject.transform.localScale.y, gameObject.transform.localScale.z);
				gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, 0.2f, gameObject.transform.localScale.z);
			}else{
				gameObject.transform.localScale = new Vector3(1.55f, gameObject.transform.localScale.y, gameObject.transform.localScale.z);
				gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, 0.185f, gameObject.transform.localScale.z);
			}
		}
	
	
	// The theme is read from PlayerPrefs every frame, so a save made by any banner shows here on
	// the next frame.
	tempID = PlayerPrefs.GetInt("themeID");
	switch(tempID){
		case 1:
			BEACHarr.SetActive(false);
			OCEANarr.SetActive(false);
			VIVIDarr.SetActive(false);
			CLASSICarr.SetActive(false);
			AUTUMNarr.SetActive(true);
			break;
		case 2:
			BEACHarr.SetActive(true);
			OCEANarr.SetActive(false);
			VIVIDarr.SetActive(false);
			CLASSICarr.SetActive(false);
			AUTUMNarr.SetActive(false);
			break;
		case 3:
			BEACHarr.SetActive(false);
			OCEANarr.SetActive(true);
			VIVIDarr.SetActive(false);
			CLASSICarr.SetActive(false);
			AUTUMNarr.SetActive(false);
			break;
		case 4:
			AUTUMNarr.SetActive(false);
			BEACHarr.SetActive(false);
			OCEANarr.SetActive(false);
			VIVIDarr.SetActive(false);
			CLASSICarr.SetActive(true);
			break;
		case 5:
			AUTUMNarr.SetActive(false);
			BEACHarr.SetActive(false);
			OCEANarr.SetActive(false);
			VIVIDarr.SetActive(true);
			CLASSICarr.SetActive(false);
			break;
		// A 0 from an unset key, or any value above 5 or below 1, shows the Classic arrow.
		default:
			AUTUMNarr.SetActive(false);
			BEACHarr.SetActive(false);
			OCEANarr.SetActive(false);
			VIVIDarr.SetActive(false);
			CLASSICarr.SetActive(true);
			break;
		}
	}
	void  Main (){}
}
