/*
 * Handles the left touch control. A touch runs the left ray probes, then steps the player two
 * units left unless a left collision flag is set or x is already -6 or less, and marks the left
 * side as held. Holding left and right together while reloaded starts a rush.
 */
using UnityEngine;
using System.Collections;

public class PLAYERLEFT : MonoBehaviour {

public GameObject PLAYER;
public GameObject PLAYERCOPY;

public GameObject DOWNPOINT;
public GameObject UPPOINT;
public static bool RUSHL = false;

public GameObject RushLoad;
public bool RELOADED =true;

public AudioClip Tap2;

public static bool LcollisionU = false;
public static bool LcollisionD = false;

public static bool RUSHIN = false;


	public virtual void OnTouchDown () {
	
	((DOWNRAY)DOWNPOINT.GetComponent(typeof(DOWNRAY))).DOWNLEFT();
	((UPRAY)UPPOINT.GetComponent(typeof(UPRAY))).UPLEFT();
	
	
	if(LcollisionU==false&& LcollisionD==false){
	// The bound is checked before the step, so from x = -5 the player lands at -7.
	if(PLAYER.transform.position.x > -6)
		{
			PLAYER.audio.Play();
		
		 Vector3 temppos = PLAYER.transform.position;        
		float newX = PLAYER.transform.position.x - 2;
		temppos.x = newX;
		PLAYER.transform.position = temppos;
		 
		 }
		 }
		 
	RUSHL =true;
		 
	}
    public virtual void OnTouchUp () {
	RUSHL=false;
	}

	
	
	public virtual void Update () {
	 bool true1= true;
		// Both held flags are cleared here, so one press of both sides starts only one rush.
		if (RUSHL==true1&&PLAYERRIGHT.RUSHR==true1&&RELOADED==true1)
		{
			Debug.Log("not loaded");
			RUSHL=false;
			PLAYERRIGHT.RUSHR= false;			
			
			StartCoroutine(RUSH());
			
		}
		if(Input.touchCount==0)RUSHL=false;
	}
	
	

/// <summary>
/// Adds 50 to the shared speed for 0.15 seconds with RUSHIN set. RELOAD then keeps RELOADED false
/// for 2 more seconds, which blocks a new rush.
/// </summary>
public virtual IEnumerator RUSH () {
	RELOADED= false;
	MAIN.SPEED =MAIN.SPEED+50;
	RUSHIN = true;
	
	audio.Play();
	
	yield return new WaitForSeconds (0.15f);
	
	MAIN.SPEED =MAIN.SPEED-50;
	RUSHIN = false;
	StartCoroutine(RELOAD());
	}
	
public virtual IEnumerator RELOAD () {
	RushLoad.SetActive(true);
	
	yield return new WaitForSeconds (2);
	RELOADED = true;
	RushLoad.SetActive(false);
	print ("loaded");
	
	}
	
	public virtual void Main() {}

}
