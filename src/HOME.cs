/*
 * On touch, plays the attached sound, clears PLAYERMOVE.dead and loads the menu scene matching
 * whichever screen flag is set; with no flag set, no scene loads.
 */
using UnityEngine;

[System.Serializable]
public class HOME : MonoBehaviour
{
    public bool threeinch = false;
    public bool fourinch = false;
    public bool ipad = false;
    
    public virtual void OnTouchDown()
    {
               	
        bool yes = true;
        audio.Play();
        PLAYERMOVE.dead = false;
        if(threeinch == yes) Application.LoadLevel("MENU3.5''");
        if(fourinch == yes) Application.LoadLevel("MENU4''");
        if(ipad == yes) Application.LoadLevel("MENUiPad");
        
        
    }
    public virtual void Main()
    {
    }
}
