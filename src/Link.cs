/*
 * Opens the address held in link through Application.OpenURL when touched.
 */
using UnityEngine;

public class Link : MonoBehaviour {
	public string link;

	void  OnTouchDown () {
		Application.OpenURL(link);
	}
	void  Main (){}
}
