using UnityEngine;

[System.Serializable]
public class SCREENCHECK : MonoBehaviour
{
	/// <summary>
	/// Loads the scene with exactly this name, quotes included.
	/// </summary>
	void Check () {
	Application.LoadLevel ("MENU4''");
	}
}
