/*
 * Gives a block one of eleven materials at random and records which side of x = 0 it started on.
 * While the shared PLAYERMOVE.dead flag is true, visible blocks slide outward and hidden ones are
 * deactivated.
 */
using UnityEngine;

[System.Serializable]
public class BxBLOCKMOV : MonoBehaviour
{
    private bool left = false;
    private bool right = false;
    
    public Material C1 = null;
    public Material C2 = null;
    public Material C3 = null;
    public Material C4 = null;
    public Material C5 = null;
    public Material C6 = null;
    public Material C7 = null;
    public Material C8 = null;
    public Material C9 = null;
    public Material C10 = null;
    public Material C11 = null;
    
    public virtual void Start()
    {
        // Exactly one of left or right is set: a block at x = 0 counts as right, since only a
        // negative x sets left.
        if(!(transform.position.x >= (0))) left = true;
        if(!(transform.position.x < (0))) right = true;
        
        // The integer overload excludes the upper bound, so r is 1 to 11 and every case below
        // matches one material field.
        int r = Random.Range(1, 12);
        switch(r)
        {
            case 1:
            transform.renderer.material = C1;
            break;
            case 2:
            transform.renderer.material = C2;
            break;
            case 3:
            transform.renderer.material = C3;
            break;
            case 4:
            transform.renderer.material = C4;
            break;
            case 5:
            transform.renderer.material = C5;
            break;
            case 6:
            transform.renderer.material = C6;
            break;
            case 7:
            transform.renderer.material = C7;
            break;
            case 8:
            transform.renderer.material = C8;
            break;
            case 9:
            transform.renderer.material = C9;
            break;
            case 10:
            transform.renderer.material = C10;
            break;
            case 11:
            transform.renderer.material = C11;
            break;
        }
        
    }
    public virtual void Update()
    {
        if(PLAYERMOVE.dead == true)
        {
            // The outward step is a fixed 0.8 units per frame, so speed follows frame rate: at 60
            // frames per second a block moves 48 units each second.
            if(renderer.isVisible)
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
            else { gameObject.SetActive(false); }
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
