/*
 * Slides outward like the other blocks once PLAYERMOVE.dead is true, but on colliding with an
 * object tagged player it counts the hit in the saved slows value, spawns ParticleBlock and
 * deactivates itself.
 */
using UnityEngine;

[System.Serializable]
public class GxBLOCKMOV : MonoBehaviour
{
    private bool left = false;
    private bool right = false;

    public GameObject ParticleBlock = null;
    
    public virtual void Start()
    {
        if(!(transform.position.x >= (0))) left = true;
        if(!(transform.position.x < (0))) right = true;
    }
    
    public virtual void OnCollisionEnter(Collision hit)
    {       
        if(hit.gameObject.tag == "player")
        {
            // GetInt returns 0 for a missing key, so the first hit stores 1.
            int inc = PlayerPrefs.GetInt("slows");
                inc ++;
            PlayerPrefs.SetInt("slows", inc);
            
            GameObject part = null;
            // The effect spawns half a unit above the block with the block's rotation, before the
            // block is deactivated.
            part = (GameObject)Instantiate(ParticleBlock, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), transform.rotation);
            gameObject.SetActive(false);
        }  
    }
    
    public virtual void Update()
    {
        // Unlike BxBLOCKMOV there is no visibility check here; leaving the view is handled only by
        // OnBecameInvisible.
        if(PLAYERMOVE.dead == true)
        {  
            if(left == true)
            {   
                float a = transform.position.x - 0.8f;
                Vector3 b = transform.position;
                b.x = a;
                transform.position = b;
            }
            if(right == true)
            {
                float a = transform.position.x + 0.8f;
                Vector3 b = transform.position;
                b.x = a;
                transform.position = b;
            }
        }
    }
    public virtual void OnBecameInvisible()
    {
        gameObject.SetActive(false);
    }
    public virtual void Main()
    {
    }
}
