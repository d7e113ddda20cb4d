/*
 * Plays the SPEEDGUIOUT clip every frame once PLAYERMOVE.dead is true.
 */
using UnityEngine;

public class SPEEDOUT : MonoBehaviour {
	public AnimationClip SPEEDGUIOUT;
	void  Update (){
		bool dead = true;
		
		if(PLAYERMOVE.dead == dead)
			animation.Play(SPEEDGUIOUT.name);
	}
	void  Main (){}
}
