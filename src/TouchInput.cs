using UnityEngine;
using System.Collections;

/// <summary>
/// On the camera: sends OnTouchDown to the object under each finger that touches the screen, and
/// OnTouchUp to that same object when the finger lifts, so several fingers can hold buttons at once.
/// </summary>
public class TouchInput : MonoBehaviour {
	// The object that took each finger's OnTouchDown, by fingerId.
	Hashtable touched = new Hashtable();
	
	void  Update (){
		for(int i = 0; i < Input.touchCount; i++){
			Touch touch = Input.GetTouch(i);
			if(touch.phase == TouchPhase.Began){
				RaycastHit hit;
				if(Physics.Raycast(camera.ScreenPointToRay(touch.position), out hit)){
					touched[touch.fingerId] = hit.transform.gameObject;
					hit.transform.gameObject.SendMessage("OnTouchDown");
				}
			}
			if((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && touched[touch.fingerId] != null){
				((GameObject)touched[touch.fingerId]).SendMessage("OnTouchUp");
				touched.Remove(touch.fingerId);
			}
		}
	}
	void  Main (){}
}
