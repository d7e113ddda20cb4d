using UnityEngine;


/// <summary>
/// Holds inspector references for the menu button themes; it has no behaviour of its own.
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
	
	
	void Main () {}
}
