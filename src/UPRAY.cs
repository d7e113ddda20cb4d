/*
 * Casts rays from this object and writes the results into static fields of the player scripts.
 * UPLEFT and UPRIGHT flag anything within 2 units to the left or right, and UPUP stores the
 * distance up to the nearest hit, less 0.1.
 */
using UnityEngine;

public class UPRAY : MonoBehaviour {
	public GameObject PLAYER;
	public RaycastHit hit;
	
	public void  UPLEFT (){
		var fwdLEFT = transform.TransformDirection (Vector3.left);
		if (Physics.Raycast (transform.position, fwdLEFT, 2))
			PLAYERLEFT.LcollisionU = true;
		else
			PLAYERLEFT.LcollisionU = false;
	}
	public void  UPRIGHT (){
		var fwdRIGHT = transform.TransformDirection (Vector3.right);
		if (Physics.Raycast (transform.position, fwdRIGHT, 2))
			PLAYERRIGHT.RcollisionU = true;
		else
			PLAYERRIGHT.RcollisionU = false;
		
	}
	public void  UPUP (){
		var fwd = transform.TransformDirection (Vector3.up);
		// With nothing above, distanceUP keeps its old value.
		if (Physics.Raycast (transform.position, fwd, out hit)){
			float temp0 = hit.distance - (0.1f);
			PLAYERUP.distanceUP = temp0;
		}
	}
	void  Main (){}
}
