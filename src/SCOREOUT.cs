/*
 * Once PLAYERMOVE.dead is true, moves this object 0.3 units right every frame.
 */
using UnityEngine;

public class SCOREOUT : MonoBehaviour {
	void  Update (){
		bool dead = true;
		
		if(PLAYERMOVE.dead == dead){
			transform.position = new Vector3(transform.position.x+0.3f, transform.position.y, transform.position.z);
			}
	}
	void  Main (){}
}
