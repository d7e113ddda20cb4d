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
	
	void  Main (){}
}
