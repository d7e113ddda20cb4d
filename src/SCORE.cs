/*
 * At start it shows the saved score in this TextMesh and reports it to the Score leaderboard when
 * a user is signed in. With Overall set, it shows the saved total instead.
 */
using UnityEngine;

public class SCORE : MonoBehaviour {
	public bool Overall;
	
	void Start () {
		if(!Overall){
			var tempo = PlayerPrefs.GetInt("score");
			if(Social.localUser.authenticated){
				Social.ReportScore(tempo,"Score", null);
			}
			((TextMesh)transform.GetComponent(typeof (TextMesh))).text = tempo.ToString ("f0");
		}
		else{
			var temp2 = PlayerPrefs.GetInt("totalScore");
			((TextMesh)transform.GetComponent(typeof (TextMesh))).text = "total: "+temp2.ToString ("f0");
		}

	}
	void  Main (){}
}
