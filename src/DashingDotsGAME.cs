/*
 * On touch, opens a store page through the system's URL handler.
 */
using UnityEngine;

[System.Serializable]
public class DashingDotsGAME : MonoBehaviour
{
	void OnTouchDown () {
	Application.OpenURL("https://play.google.com/store/apps/details?id=com.garlalia.dashingdotsfull");
	}
}
