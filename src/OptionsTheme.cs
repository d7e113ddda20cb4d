/*
 * Colours the Options, MoreGames and HowToPlay windows at start with the material for the saved
 * themeID, the number SelectThemeBanner stores: 1 AUTUMN, 2 BEACH, 3 OCEAN, 4 CLASSIC, 5 VIVID.
 */
using UnityEngine;

public class OptionsTheme : MonoBehaviour {
	public int tempID;
	
	public Material MAINmat;
	public Material AUTUMNmat;
	public Material BEACHmat;
	public Material OCEANmat;
	public Material CLASSICmat;
	public Material VIVIDmat;
	
	public GameObject Options;
	public GameObject MoreGames;
	public GameObject HowToPlay;
	
	void  Start (){
		// The stored theme gives the windows their material; no theme or an unknown value keeps MAINmat.
		tempID = PlayerPrefs.GetInt("themeID");
		Material mat = MAINmat;
		// GetInt returns 0 for a key that was never saved, so on a first run no case matches.
		switch(tempID){
			case 1:
				mat = AUTUMNmat;
				break;
			case 2:
				mat = BEACHmat;
				break;
			case 3:
				mat = OCEANmat;
				break;
			case 4:
				mat = CLASSICmat;
				break;
			case 5:
				mat = VIVIDmat;
				break;
		}
		Options.renderer.material = mat;
		MoreGames.renderer.material = mat;
		HowToPlay.renderer.material = mat;
	}
	
	void  Main (){}
}
