/*
 * Casts a ray two units long from this object along its local left or right axis and stores
 * whether it hit anything in a static flag on PLAYERLEFT or PLAYERRIGHT.
 */
using UnityEngine;

[System.Serializable]
public class DOWNRAY : MonoBehaviour
{
    public GameObject PLAYER = null;
    
    public virtual void DOWNLEFT()
    {
        Vector3 fwd = transform.TransformDirection(Vector3.left);
        if (Physics.Raycast(transform.position, fwd, 2)) PLAYERLEFT.LcollisionD = true;
        else PLAYERLEFT.LcollisionD = false;
    }
    public virtual void DOWNRIGHT()
    {
        Vector3 fwd = transform.TransformDirection(Vector3.right);
        if (Physics.Raycast(transform.position, fwd, 2)) PLAYERRIGHT.RcollisionD = true;
        else PLAYERRIGHT.RcollisionD = false;
    }
    public virtual void Main()
    {
    }
}
