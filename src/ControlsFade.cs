/*
 * Each frame lowers the material's alpha by that frame's delta time, so an alpha of 1 reaches 0
 * after roughly one second of play.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ControlsFade : MonoBehaviour
{
    public int duration = 15;
    
    public float alpha = 1f;
    
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.3f);
    }
    public virtual void Update()
    {        
        float a = renderer.material.color.a - 1 * Time.deltaTime;
        Color b = renderer.material.color;
        b.a = a;
        renderer.material.color = b;    
    }
    public virtual void Main()
    {
    }
}
