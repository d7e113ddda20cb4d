/*
 * Arrow button that moves Obj along local x by 2 per touch and wraps between 0 and rightLimit.
 */
using UnityEngine;

public class SkinArrows : MonoBehaviour {
	public GameObject Obj;
	
	public bool leftArrow;
	
	public int rightLimit;
	
	
	
	void  OnTouchDown (){
		bool isleft = true;
		audio.Play();
		if (leftArrow == isleft){
			// Left adds 2 and wraps from 0 to rightLimit; right subtracts 2 and wraps from
			// rightLimit to 0. With rightLimit -8, right visits 0, -2, -4, -6, -8, then 0. The
			// exact tests need rightLimit to lie on that step-of-2 path.
			if (Obj.transform.localPosition.x != 0){
				Obj.transform.localPosition = new Vector3(Obj.transform.localPosition.x+2, Obj.transform.localPosition.y, Obj.transform.localPosition.z);}
			else if (Obj.transform.localPosition.x == 0){
				Obj.transform.localPosition = new Vector3(rightLimit, Obj.transform.localPosition.y, Obj.transform.localPosition.z);
			}
		}
		if (leftArrow == false){
			if (Obj.transform.localPosition.x != rightLimit){
				Obj.transform.localPosition = new Vector3(Obj.transform.localPosition.x-2, Obj.transform.localPosition.y, Obj.transform.localPosition.z);}
			else if (Obj.transform.localPosition.x == rightLimit){
				Obj.transform.localPosition = new Vector3(0, Obj.transform.localPosition.y, Obj.transform.localPosition.z);
			}
		}
	}
	void  Main (){}
}
