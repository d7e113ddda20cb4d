using UnityEngine;
using System.Collections;

[System.Serializable]
public class UNLOCKthemes : MonoBehaviour
{
	
	public int tempSlows = 0; 
	public GameObject legend;
	public bool AL = false, BL = false, OL = false, VL = false; 
	
	void Start ()
	{
		legend.GetComponent<TextMesh>().text = "25 SloWs to unlock";
	}
	
	/// <summary>
	/// Same purchase flow as skins, but a theme costs 25 slows and sets no default colour.
	/// </summary>
	IEnumerator OnTouchDown ()
	{
		bool t = true;
		
		//----------obtengo slows disponibles
		tempSlows = PlayerPrefs.GetInt("slows");
		//----------si tiene suficientes slows para pagar desbloquea el tema
		if(tempSlows >= 25)
		{
			//----------le resto los slows utilidados y vuelvo a guardar
			tempSlows -= 25;
			// Stored before theme flags; 30 slows leaves 5.
			PlayerPrefs.SetInt("slows",tempSlows);
			print (PlayerPrefs.GetInt("slows"));
			//----------------------------desbloqueo el respectivo tema en el save
			if(AL == t)
				PlayerPrefs.SetInt("AL",2);
			
			
			// Any combination of set flags is unlocked by one payment.
			if(BL == t)
				PlayerPrefs.SetInt("BL",2);
			
			
			if(OL == t)
				PlayerPrefs.SetInt("OL",2);
			
			
			if(VL == t)
				PlayerPrefs.SetInt("VL",2);
			//----------------------------desactivo bloqueo
			gameObject.SetActive(false);
		
		} 
		//--------si no tiene suficentes slows ... le muestro un mensaje y ya
		else {
			//----------------------------muestro el error en pantalla
			legend.GetComponent<TextMesh>().text = "Not enough SloWs!";
			// Text reverts after half a second so the price label returns.
			yield return new WaitForSeconds (0.5f);
			//----------------------------vuelvo a ocultarlo
			legend.GetComponent<TextMesh>().text = "25 SloWs to unlock";
		}
	}

}
