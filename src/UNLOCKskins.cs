using UnityEngine;
using System.Collections;

[System.Serializable]
public class UNLOCKskins : MonoBehaviour
{
	public int tempSlows = 0; 
	public GameObject legend;
	public bool BlueLock = false, RedLock = false, PurpleLock = false, ColorLock = false, BlackLock = false; 
	public int ColorNumber = 0;
	
	/// <summary>
	/// Called by touch input; a coroutine so the shortage notice can stay visible before hiding
	/// again.
	/// </summary>
	IEnumerator OnTouchDown ()
	{
		bool t = true;
		
		//----------obtengo slows disponibles
		tempSlows = PlayerPrefs.GetInt("slows");
		//----------si tiene suficientes slows para pagar desbloquea el skin
		if(tempSlows >= 5)
		{
			//----------le resto los slows utilidados y vuelvo a guardar
			tempSlows -= 5;
			// Balance is saved before the skin flags, so the cost is taken even if no flag is set;
			// 7 slows leaves 2.
			PlayerPrefs.SetInt("slows",tempSlows);
			print (PlayerPrefs.GetInt("slows"));
			//--------------------------desbloqueo el respectivo skin en el save
			if(BlueLock == t)
				PlayerPrefs.SetInt("BlueLock",2);
			
			
			// Checks are independent, so one purchase unlocks every skin whose flag is set.
			if(RedLock == t)
				PlayerPrefs.SetInt("RedLock",2);
			
			
			if(PurpleLock == t)
				PlayerPrefs.SetInt("PurpleLock",2);
			
			
			if(ColorLock == t)
				PlayerPrefs.SetInt("ColorLock",2);
			
			
			// Value 2 marks a skin unlocked; other values leave it locked.
			if(BlackLock == t)
				PlayerPrefs.SetInt("BlackLock",2);
			
			//----------------------------cambio tu skin por default sin tener que correr el codigo de cambiarla
			PlayerPrefs.SetInt("PlayerColor",ColorNumber);
			//----------------------------desactivo bloqueo
			gameObject.SetActive(false);
		
		} 
		//--------si no tiene suficentes slows ... le muestro un mensaje y ya
		else {
			//----------------------------muestro el error en pantalla
			legend.SetActive(true);
			// Notice stays for 1.5 seconds; repeated taps each start their own timer.
			yield return new WaitForSeconds (1.5f);
			//----------------------------vuelvo a ocultarlo
			legend.SetActive(false);
		}
	}

}
