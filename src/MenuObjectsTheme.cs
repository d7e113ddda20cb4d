using UnityEngine;


/// <summary>
/// Inspector-only container for menu object theme materials; it has no behaviour of its own.
/// </summary>
public class MenuObjectsTheme : MonoBehaviour {
public int tempID;
	
	public GameObject options3D;
	public Material gcMAINmat;
	public Material opMAINmat;
	public Material gcAUTUMNmat;
	public Material gcBEACHmat;
	public Material gcOCEANmat;
	public Material gcCLASSICmat;
	public Material gcVIVIDmat;
	public Material opAUTUMNmat;
	public Material opBEACHmat;
	public Material opOCEANmat;
	public Material opCLASSICmat;
	public Material opVIVIDmat;
	
	
	void Main () {}
}
