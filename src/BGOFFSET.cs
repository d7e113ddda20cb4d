/*
 * Scrolls the renderer's main texture vertically, its offset growing by 0.125 for each second of
 * game time.
 */
using UnityEngine;

[System.Serializable]
public class BGOFFSET : MonoBehaviour
{
    public virtual void Update()
    {
        float speed = Time.time * 0.125f;
        renderer.material.SetTextureOffset ("_MainTex", new Vector2(0, speed));
    }
    public virtual void Main()
    {
    }
    public BGOFFSET()
    {
    }
}
