/*
 * Moves the player up at MAIN.SPEED each frame. It ends the run by setting dead once the player's
 * renderer is seen by no camera. While a rush is active, each block it hits spawns particles half
 * a unit above the player and is removed: destroyed on first contact, or deactivated on ongoing
 * contact.
 */
using UnityEngine;

public class PLAYERMOVE : MonoBehaviour {
	public static bool dead=false;
	
 public GameObject ParticleBlock;
	
	public virtual void OnBecameInvisible() {
	dead = true;
		
		gameObject.SetActive(false);
		
		
	} 
	
	public  virtual void Update () {

	gameObject.transform.rigidbody.velocity = transform.up*MAIN.SPEED;
	

	}
	
	//RUSH SMASH BRICKS COL//
	public virtual void OnCollisionEnter (Collision hit)
    {
    bool true1=true;
    if(PLAYERLEFT.RUSHIN == true1)
    {
    GameObject obj=null;
	
     obj = (GameObject)Instantiate (ParticleBlock, new Vector3(transform.position.x,transform.position.y+0.5f,transform.position.z), transform.rotation);
   		Destroy(hit.gameObject);
    }
	

    }
	
	 public virtual void OnCollisionStay (Collision hit)
                {
			
    bool true1=true;
    if(PLAYERLEFT.RUSHIN == true1)
    {
    GameObject obj=null;
	
     obj = (GameObject)Instantiate (ParticleBlock, new Vector3(transform.position.x,transform.position.y+0.5f,transform.position.z), transform.rotation);
		
		hit.gameObject.SetActive(false);
    }
	

    }
	public virtual void Main() {}

}
