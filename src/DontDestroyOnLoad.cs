/*
 * Marks its object persistent while LANDING is loaded; in any other scene it disables itself.
 */
using UnityEngine;

[System.Serializable]
public class DontDestroyOnLoad : MonoBehaviour
{
	void Update () {

	if(Application.loadedLevelName == "LANDING")
	Object.DontDestroyOnLoad(transform.gameObject);

	else
	enabled = false;
	}
}
