using UnityEngine;


/// <summary>
/// Gives options3D the stored theme's op material and the object it sits on the gc material.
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
	
	
	void Start () {
		// No theme or an unknown value keeps the MAIN materials.
		tempID = PlayerPrefs.GetInt("themeID");
		Material op = opMAINmat;
		Material gc = gcMAINmat;
		switch(tempID){
			case 1:
				op = opAUTUMNmat;
				gc = gcAUTUMNmat;
				break;
			case 2:
				op = opBEACHmat;
				gc = gcBEACHmat;
				break;
			case 3:
				op = opOCEANmat;
				gc = gcOCEANmat;
				break;
			case 4:
				op = opCLASSICmat;
				gc = gcCLASSICmat;
				break;
			case 5:
				op = opVIVIDmat;
				gc = gcVIVIDmat;
				break;
		}
		options3D.renderer.material = op;
		renderer.material = gc;
	}
	
	void Main () {}
}
