/*
 * Handles the right touch control, mirroring PLAYERLEFT. A touch runs the right ray probes and
 * steps the player two units right unless a right collision flag is set or x is already 6 or more.
 * It also sets RUSHR, which PLAYERLEFT checks together with its own flag to start a rush.
 */
using UnityEngine;

public class PLAYERRIGHT : MonoBehaviour {

public GameObject PLAYER;

public GameObject DOWNPOINT;
public GameObject UPPOINT;

public static bool RUSHR = false;

public static bool RcollisionU = false;
public static bool RcollisionD = false;




	public virtual void OnTouchDown () {
	
	((DOWNRAY)DOWNPOINT.GetComponent(typeof(DOWNRAY))).DOWNRIGHT();
	((UPRAY)UPPOINT.GetComponent(typeof(UPRAY))).UPRIGHT();
	
	
	if(RcollisionU==false&& RcollisionD==false){
	if(PLAYER.transform.position.x < 6)
		{
			PLAYER.audio.Play();
		
		 Vector3 temppos = PLAYER.transform.position;        
		float newX = PLAYER.transform.position.x +2;
		temppos.x = newX;
		PLAYER.transform.position = temppos;
		 
		 }
		 }
		 
		 RUSHR = true;
	}
	 public virtual void OnTouchUp () {
	RUSHR=false;
	}
	
	
	public virtual void Update () {
	if(Input.touchCount==0)RUSHR=false;
	}
	public virtual void Main() {}

}
