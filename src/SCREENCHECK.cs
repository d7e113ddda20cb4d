using UnityEngine;

[System.Serializable]
public class SCREENCHECK : MonoBehaviour
{
	/// <summary>
	/// Starts the sign-in, and moves on to the menu once the logo has faded (about a second).
	/// </summary>
	void Start () {
	Social.localUser.Authenticate(success => Debug.Log("signed in: " + success));
	Invoke("Check", 1);
	}
	
	/// <summary>
	/// Loads the scene with exactly this name, quotes included.
	/// </summary>
	void Check () {
	Application.LoadLevel ("MENU4''");
	}
}
