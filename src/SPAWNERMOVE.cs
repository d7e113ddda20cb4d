/*
 * Every frame sets the rigidbody's velocity to speed units along this object's up axis.
 */
using UnityEngine;

public class SPAWNERMOVE : MonoBehaviour {
	public int speed = 21;
	
	
	void  Update (){
		transform.rigidbody.velocity = transform.up * speed;
	}
	void  Main (){}
}
