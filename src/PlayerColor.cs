/*
 * Applies the saved skin at scene start from the PlayerColor key that SkinPicker writes. Values 1
 * to 6 give the player and RushLoad MatNaranja, MatAzul, MatRojo, MatPurple, MatGreen or MatBlack,
 * set the colour of the eyes' TextMesh, and turn on the matching trail while turning off the other
 * five. Any other value, including the 0 that GetInt returns for an unset key, takes the default
 * branch.
 */
using UnityEngine;

public class PlayerColor : MonoBehaviour {
	public GameObject Player;
	public GameObject TrailOrange;
	public GameObject TrailAzul;
	public GameObject TrailRojo;
	public GameObject TrailPurple;
	public GameObject TrailGreen;
	public GameObject TrailBlack;
	public GameObject RushLoad;
	public Material MatNaranja;
	public Material MatAzul;
	public Material MatRojo;
	public Material MatPurple;
	public Material MatGreen;
	public Material MatBlack;
	public GameObject eyes;
	void  Start (){
		// The key is read only once, in Start, so a change made later shows only after the scene
		// loads again.
		var temp = PlayerPrefs.GetInt("PlayerColor");
		
		if(temp == 1){
			Player.renderer.material = MatNaranja;
			// RushLoad gets the same material as the player in every branch, so the two always
			// change together.
			RushLoad.renderer.material = MatNaranja;
			((TextMesh)eyes.transform.GetComponent(typeof (TextMesh))).color = Color.black;
			// Each branch sets all six trails, so exactly one is active afterwards, whatever state
			// the scene was saved in.
			TrailOrange.SetActive(true);
			TrailAzul.SetActive(false);
			TrailRojo.SetActive(false);
			TrailPurple.SetActive(false);
			TrailGreen.SetActive(false);
			TrailBlack.SetActive(false);
		}
		else if(temp == 2){
			Player.renderer.material = MatAzul;
			RushLoad.renderer.material = MatAzul;
			((TextMesh)eyes.transform.GetComponent(typeof (TextMesh))).color = Color.black;
			TrailOrange.SetActive(false);
			TrailAzul.SetActive(true);
			TrailRojo.SetActive(false);
			TrailPurple.SetActive(false);
			TrailGreen.SetActive(false);
			TrailBlack.SetActive(false);
		}
		else if(temp == 3){
			Player.renderer.material = MatRojo;
			RushLoad.renderer.material = MatRojo;
			((TextMesh)eyes.transform.GetComponent(typeof (TextMesh))).color = Color.black;
			TrailOrange.SetActive(false);
			TrailAzul.SetActive(false);
			TrailRojo.SetActive(true);
			TrailPurple.SetActive(false);
			TrailGreen.SetActive(false);
			TrailBlack.SetActive(false);
		}
		else if(temp == 4){
			Player.renderer.material = MatPurple;
			RushLoad.renderer.material = MatPurple;
			((TextMesh)eyes.transform.GetComponent(typeof (TextMesh))).color = Color.black;
			TrailOrange.SetActive(false);
			TrailAzul.SetActive(false);
			TrailRojo.SetActive(false);
			TrailPurple.SetActive(true);
			TrailGreen.SetActive(false);
			TrailBlack.SetActive(false);
		}
		else if(temp == 5){
			Player.renderer.material = MatGreen;
			RushLoad.renderer.material = MatGreen;
			((TextMesh)eyes.transform.GetComponent(typeof (TextMesh))).color = Color.black;
			TrailOrange.SetActive(false);
			TrailAzul.SetActive(false);
			TrailRojo.SetActive(false);
			TrailPurple.SetActive(false);
			TrailGreen.SetActive(true);
			TrailBlack.SetActive(false);
		}
		else if(temp == 6){
			// The black skin is the only case that turns the eyes white. Every other branch, the
			// default included, sets them black.
			Player.renderer.material = MatBlack;
			RushLoad.renderer.material = MatBlack;
			((TextMesh)eyes.transform.GetComponent(typeof (TextMesh))).color = Color.white;
			TrailOrange.SetActive(false);
			TrailAzul.SetActive(false);
			TrailRojo.SetActive(false);
			TrailPurple.SetActive(false);
			TrailGreen.SetActive(false);
			TrailBlack.SetActive(true);
		}
		else{
			//MATERIAL
			Player.renderer.material = MatNaranja;
			RushLoad.renderer.material = MatNaranja;
			((TextMesh)eyes.transform.GetComponent(typeof (TextMesh))).color = Color.black;
			//TRAIL
			TrailOrange.SetActive(true);
			// This default repeats branch 1 exactly, so an unset key or a value such as 7 or -1
			// looks like skin 1.
			TrailAzul.SetActive(false);
			TrailRojo.SetActive(false);
			TrailPurple.SetActive(false);
			TrailGreen.SetActive(false);
			TrailBlack.SetActive(false);
			}
	}
	void  Main (){}
}
