using UnityEngine;


/// <summary>
/// Gives the menu buttons the stored theme's material and keeps the locks of what was bought hidden.
/// </summary>
public class MenuButtonsTheme : MonoBehaviour {
	public int tempID;
	
	public GameObject more3D;
	public Material MAINmat;
	public Material AUTUMNmat;
	public Material BEACHmat;
	public Material OCEANmat;
	public Material CLASSICmat;
	public Material VIVIDmat;
	
	public GameObject ALB;
	public GameObject BLB;
	public GameObject OLB;
	public GameObject VLB;
	public GameObject BlueLock;
	public GameObject RedLock;
	public GameObject PurpleLock;
	public GameObject ColorLock;
	public GameObject BlackLock;
	
	
	void Start () {
		// No theme or an unknown value keeps MAINmat.
		tempID = PlayerPrefs.GetInt("themeID");
		Material mat = MAINmat;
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
		more3D.renderer.material = mat;
		
		// Value 2 marks a theme or skin bought, so its lock stays hidden.
		if(PlayerPrefs.GetInt("AL") == 2) ALB.SetActive(false);
		if(PlayerPrefs.GetInt("BL") == 2) BLB.SetActive(false);
		if(PlayerPrefs.GetInt("OL") == 2) OLB.SetActive(false);
		if(PlayerPrefs.GetInt("VL") == 2) VLB.SetActive(false);
		if(PlayerPrefs.GetInt("BlueLock") == 2) BlueLock.SetActive(false);
		if(PlayerPrefs.GetInt("RedLock") == 2) RedLock.SetActive(false);
		if(PlayerPrefs.GetInt("PurpleLock") == 2) PurpleLock.SetActive(false);
		if(PlayerPrefs.GetInt("ColorLock") == 2) ColorLock.SetActive(false);
		if(PlayerPrefs.GetInt("BlackLock") == 2) BlackLock.SetActive(false);
	}
	
	void Main () {}
}
