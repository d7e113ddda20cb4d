/*
 * Steps the player up on touch while it is below the LIMIT object's height: by distanceUP when
 * that exceeds 1, otherwise by DIST. distanceUP is read after UPUP runs. The two tests cannot both
 * be true, so one touch makes at most one step.
 */
using UnityEngine;

public class PLAYERUP : MonoBehaviour {
public GameObject PLAYER;
public GameObject LIMIT;
public GameObject UPPOINT;
 public int DIST=1;
 public static float distanceUP;
 

	public virtual void OnTouchDown () {
	
	float LIMITPOINT = LIMIT.transform.position.y;
	((UPRAY)UPPOINT.GetComponent(typeof(UPRAY))).UPUP()	;
	if(PLAYER.transform.position.y < LIMITPOINT && distanceUP > 1 )
		{
		
		 Vector3 playerspos = PLAYER.transform.position;        
		float newY = PLAYER.transform.position.y + distanceUP;
		playerspos.y = newY;
		PLAYER.transform.position = playerspos;
		 PLAYER.audio.Play();
		 }
		 
		 if(PLAYER.transform.position.y < LIMITPOINT && distanceUP <= 1 ) 
		{
			
		 Vector3 playerspos = PLAYER.transform.position;        
		float newY = PLAYER.transform.position.y + DIST  ;
		playerspos.y = newY;
		PLAYER.transform.position = playerspos;
		 PLAYER.audio.Play();
		 
		}
	}
 /// <summary>
 /// Any ongoing contact zeroes both step sizes, so later touches move the player by 0 while still
 /// playing the sound.
 /// </summary>
 public virtual void OnCollisionStay () {
 DIST=0;
 distanceUP = 0;
 }
	
	
	
	
	public virtual void Main() {}

}
