//MAIN CONTROLS FOR THE GAME ALL SPAWN ELEMENTS HERE//
using UnityEngine;
using System.Collections;


/// <summary>
/// Runs one play session. Each frame it raises the shared climb speed and shows the player's height
/// as the score. It places a row of blocks for every ten units climbed. On death it saves the
/// scores and loads the menu a second later.
/// </summary>
public class MAIN : MonoBehaviour {

public GameObject score;
public GameObject slows;

/// <summary>
/// Seconds since the scene started, summed from smoothed frame times. Update adds a share of it to
/// SPEED every frame, so the speed rises faster and faster.
/// </summary>
public float timer = 0.0f;
/// <summary>
/// Static, and holds the player's y position as of the last Update.
/// </summary>
public static float scorecounter;
public GameObject PLAYER;
int i ;
public bool SpecialRound = false;
public static bool DEADFADE = false;
/// <summary>
/// Upward speed shared by this object, the player (PLAYERMOVE) and the rush (PLAYERLEFT adds 50 and
/// later removes it). Update raises it each frame and holds it at 0 once the player is dead.
/// </summary>
public static float SPEED = 0;
public float speedCtrl = 0.1f;
public GameObject REPLAYBTTN;
public GameObject RushLoad;
public GameObject SCOREBTTN;
public Material SBAutumn;
public Material SBBeach;
public Material SBOcean;
public Material SBClassic;
public Material SBVivid;
public GameObject BGTHEMES;
public Material BGAutumn;
public Material BGBeach;
public Material BGOcean;
public Material BGClassic;
public Material BGVivid;
public GameObject AGAINTXT;
public GameObject HOMETXT;
public GameObject TXTHIGHSCORE;
public GameObject TXTBESTSCORE;
public GameObject TXTSCORE;
public bool PRINTHIGHSCORE = false;
/// <summary>
/// Best score read from the PlayerPrefs key "score" at death, for comparison with this run's
/// height.
/// </summary>
public int tempscore;
public static int SLOWS=1;
//BLOCKS//
public GameObject BB1;
public GameObject AutumnBlock; 
public GameObject BeachBlock;
public GameObject OceanBlock;
public GameObject ClassicBlock;
public GameObject VividBlock;
public GameObject GB1;
//BLOCKS GROUPS//
public GameObject A;
public GameObject B;
public GameObject C;
public GameObject D;
public GameObject E;
public GameObject F;
public GameObject G;
//NUMBER//
public int a;
public int b;
public int c;
public int d;
public int e;
public int f;
public int g;

/// <summary>
/// Guards the death handling in Update, so scores are saved and the menu load is started only once.
/// </summary>
public bool control = true;
public AnimationClip deadscore;

// SUPER COUNTERS AND PRIMITIVES//
GameObject adsObj;
/// <summary>
/// Number of rows placed this run. Update compares it with height / 10 to decide when Spawner must
/// place the next row.
/// </summary>
public static int SUPERCOUNTER;
public int InsSUPERCOUNTER;
public static bool SUPERCONTROL=true;
public GameObject SUPERSPAWNER;
public int SUPERscorecounter;
GameObject MusicStart;
public GameObject Music;


public Color Orange;
public Color Blue;
public Color Red;
public Color Purple;
public Color Green;


//CLEAR THE MUSIC TAG //
	public virtual void Awake () 
{
    MusicStart = GameObject.FindGameObjectWithTag("Music");

    // With no tagged object found, nothing is destroyed.
    if (MusicStart != null)
    {
        Destroy(MusicStart);
    
    }
    // The row count outlives a scene load, so each run starts with no row placed.
    SUPERCOUNTER = 0;

    // The stored theme gives the score button, the background and the rows' block; any other
    // value keeps the scene's own materials and BB1.
    int tempID = PlayerPrefs.GetInt("themeID");
    // PlayerPrefs.GetInt returns 0 when themeID was never stored, and 0 matches no case.
    switch(tempID){
        case 1:
            SCOREBTTN.renderer.material = SBAutumn;
            BGTHEMES.renderer.material = BGAutumn;
            BB1 = AutumnBlock;
            break;
        case 2:
            SCOREBTTN.renderer.material = SBBeach;
            BGTHEMES.renderer.material = BGBeach;
            BB1 = BeachBlock;
            break;
        case 3:
            SCOREBTTN.renderer.material = SBOcean;
            BGTHEMES.renderer.material = BGOcean;
            BB1 = OceanBlock;
            break;
        case 4:
            SCOREBTTN.renderer.material = SBClassic;
            BGTHEMES.renderer.material = BGClassic;
            BB1 = ClassicBlock;
            break;
        case 5:
            SCOREBTTN.renderer.material = SBVivid;
            BGTHEMES.renderer.material = BGVivid;
            BB1 = VividBlock;
            break;
    }
}

	/// <summary>
	/// Places one row across slots A to G and counts it in SUPERCOUNTER, and does nothing once the
	/// player is dead. A normal row must contain at least one gap and gets up to three rolls to
	/// find one. A special row instead puts the green block GB1 in one random slot.
	/// </summary>
	public virtual void Spawner () {

// Always true, and only used in the special round test below.
bool yep = true;



 if(PLAYERMOVE.dead==false)
{	
  //generate rare occasions
   int j = Random.Range (0, 50 );
   
	 if (j==10)
	 {
	 SpecialRound = true;
	 Debug.Log("SpecialRound");
	 
	 }

 if(SpecialRound==false)
 {
//Spawn A to G blocks//

	for(i=1;i<=7;i++)
	{ 
        
		
    if(i==1) a=Random.Range(1, 7);
	if(i==2) b=Random.Range(1, 7);
	if(i==3) c=Random.Range(1, 7);
	if(i==4) d=Random.Range(1, 7);
	if(i==5) e=Random.Range(1, 7);
	if(i==6) f=Random.Range(1, 7);
	if(i==7) g=Random.Range(1, 7);
	
    }
	
//Verifying A to G random numbers//
 if(a==5||a==6||b==5||b==6||c==5||c==6||d==5||d==6||e==5||e==6||f==5||f==6||g==5||g==6 )
   {
 // Reached only when some slot rolled 5 or 6, so the row keeps at least one gap. Each slot that
 // rolled 1 to 4 gets a block at its slot object's position and rotation.
 if(a>=1&&a<=4) Instantiate(BB1,A.transform.position,A.transform.rotation);
 if(b>=1&&b<=4) Instantiate(BB1,B.transform.position,B.transform.rotation);
 if(c>=1&&c<=4) Instantiate(BB1,C.transform.position,C.transform.rotation);
 if(d>=1&&d<=4) Instantiate(BB1,D.transform.position,D.transform.rotation);
 if(e>=1&&e<=4) Instantiate(BB1,E.transform.position,E.transform.rotation);
 if(f>=1&&f<=4) Instantiate(BB1,F.transform.position,F.transform.rotation);
 if(g>=1&&g<=4) Instantiate(BB1,G.transform.position,G.transform.rotation);
	
   // The count rises only when a row was actually placed.
   SUPERCOUNTER = SUPERCOUNTER+1;
	}		
	
	else 
	{
	//reroll when the row has no empty value//
	    Debug.Log("stuck");
	    // No slot rolled 5 or 6, so every slot would be filled. Each slot is filled with chance
	    // 4/6, so a full row comes up with chance (2/3)^7, about 5.9 percent, and all seven slots
	    // are rolled again.
	    a=Random.Range(1, 7);
	    b=Random.Range(1, 7);
	    c=Random.Range(1, 7);
	    d=Random.Range(1, 7);
	    e=Random.Range(1, 7);
	    f=Random.Range(1, 7);
	    g=Random.Range(1, 7);
	//same as above//
	    if(a==5||a==6||b==5||b==6||c==5||c==6||d==5||d==6||e==5||e==6||f==5||f==6||g==5||g==6 )
		{

		if(a>=1&&a<=4) Instantiate(BB1,A.transform.position,A.transform.rotation);
	    if(b>=1&&b<=4) Instantiate(BB1,B.transform.position,B.transform.rotation);
		if(c>=1&&c<=4) Instantiate(BB1,C.transform.position,C.transform.rotation);
		if(d>=1&&d<=4) Instantiate(BB1,D.transform.position,D.transform.rotation);
		if(e>=1&&e<=4) Instantiate(BB1,E.transform.position,E.transform.rotation);
		if(f>=1&&f<=4) Instantiate(BB1,F.transform.position,F.transform.rotation);
		if(g>=1&&g<=4) Instantiate(BB1,G.transform.position,G.transform.rotation);
	    Debug.Log("solved");
	    SUPERCOUNTER = SUPERCOUNTER+1;
		
	    }
		
		else 
		{
		 
		 // Third roll. If this also fills every slot, nothing is placed and SUPERCOUNTER stays the
		 // same, so Update calls Spawner again next frame while the height still calls for this
		 // row. All three rolls come out full with about 0.02 percent chance.
		 Debug.Log("restuck");
	    a=Random.Range(1, 7);
	    b=Random.Range(1, 7);
	    c=Random.Range(1, 7);
	    d=Random.Range(1, 7);
	    e=Random.Range(1, 7);
	    f=Random.Range(1, 7);
	    g=Random.Range(1, 7);
		
		if(a==5||a==6||b==5||b==6||c==5||c==6||d==5||d==6||e==5||e==6||f==5||f==6||g==5||g==6 )
		{

		if(a>=1&&a<=4) Instantiate(BB1,A.transform.position,A.transform.rotation);
	    if(b>=1&&b<=4) Instantiate(BB1,B.transform.position,B.transform.rotation);
		if(c>=1&&c<=4) Instantiate(BB1,C.transform.position,C.transform.rotation);
		if(d>=1&&d<=4) Instantiate(BB1,D.transform.position,D.transform.rotation);
		if(e>=1&&e<=4) Instantiate(BB1,E.transform.position,E.transform.rotation);
		if(f>=1&&f<=4) Instantiate(BB1,F.transform.position,F.transform.rotation);
		if(g>=1&&g<=4) Instantiate(BB1,G.transform.position,G.transform.rotation);
	    Debug.Log("resolved");
	    SUPERCOUNTER = SUPERCOUNTER+1;
		
		}
		
		} 
	
	}
	}
		// Reached only when j was 10, since the branch above runs only while SpecialRound is false
		// and never sets it.
		if (SpecialRound==yep)
    {
	
	//Spawn A to G blocks//
     for(i=1;i<=7;i++)
	{ 
        
		
    if(i==1) a=Random.Range(1, 7);
	if(i==2) b=Random.Range(1, 7);
	if(i==3) c=Random.Range(1, 7);
	if(i==4) d=Random.Range(1, 7);
	if(i==5) e=Random.Range(1, 7);
	if(i==6) f=Random.Range(1, 7);
	if(i==7) g=Random.Range(1, 7);
	
    }
	
  //random slot for the green block
 	
	
		int deneme = Random.Range(1, 8);

// deneme comes from Random.Range(1, 8), so it is 1 to 7 and picks slot A to G for GB1. That slot's
// own roll is ignored, and the other slots follow the 1 to 4 rule. No gap check is made here, so
// all seven slots can end up filled.
switch(deneme){
    case 1:
		
		Instantiate(GB1,A.transform.position,A.transform.rotation);
		if(b>=1&&b<=4) Instantiate(BB1,B.transform.position,B.transform.rotation);
		if(c>=1&&c<=4) Instantiate(BB1,C.transform.position,C.transform.rotation);
		if(d>=1&&d<=4) Instantiate(BB1,D.transform.position,D.transform.rotation);
		if(e>=1&&e<=4) Instantiate(BB1,E.transform.position,E.transform.rotation);
		if(f>=1&&f<=4) Instantiate(BB1,F.transform.position,F.transform.rotation);
		if(g>=1&&g<=4) Instantiate(BB1,G.transform.position,G.transform.rotation);
		
	    SUPERCOUNTER = SUPERCOUNTER+1;
		break;
    
    
	case 2: 
	
		if(a>=1&&a<=4) Instantiate(BB1,A.transform.position,A.transform.rotation);
		Instantiate(GB1,B.transform.position,B.transform.rotation);
		if(c>=1&&c<=4) Instantiate(BB1,C.transform.position,C.transform.rotation);
		if(d>=1&&d<=4) Instantiate(BB1,D.transform.position,D.transform.rotation);
		if(e>=1&&e<=4) Instantiate(BB1,E.transform.position,E.transform.rotation);
		if(f>=1&&f<=4) Instantiate(BB1,F.transform.position,F.transform.rotation);
		if(g>=1&&g<=4) Instantiate(BB1,G.transform.position,G.transform.rotation);
		
		 SUPERCOUNTER = SUPERCOUNTER+1;
	    break;
	
	
	
	
	case 3:
	     
		if(a>=1&&a<=4) Instantiate(BB1,A.transform.position,A.transform.rotation);
		if(b>=1&&b<=4) Instantiate(BB1,B.transform.position,B.transform.rotation);
		Instantiate(GB1,C.transform.position,C.transform.rotation);
		if(d>=1&&d<=4) Instantiate(BB1,D.transform.position,D.transform.rotation);
		if(e>=1&&e<=4) Instantiate(BB1,E.transform.position,E.transform.rotation);
		if(f>=1&&f<=4) Instantiate(BB1,F.transform.position,F.transform.rotation);
		if(g>=1&&g<=4) Instantiate(BB1,G.transform.position,G.transform.rotation);
	
	     SUPERCOUNTER = SUPERCOUNTER+1;
        
		break;
	
	case 4:
	    
		if(a>=1&&a<=4) Instantiate(BB1,A.transform.position,A.transform.rotation);
		if(b>=1&&b<=4) Instantiate(BB1,B.transform.position,B.transform.rotation);
		if(c>=1&&c<=4) Instantiate(BB1,C.transform.position,C.transform.rotation);
		Instantiate(GB1,D.transform.position,D.transform.rotation);
		if(e>=1&&e<=4) Instantiate(BB1,E.transform.position,E.transform.rotation);
		if(f>=1&&f<=4) Instantiate(BB1,F.transform.position,F.transform.rotation);
		if(g>=1&&g<=4) Instantiate(BB1,G.transform.position,G.transform.rotation);
		
	     SUPERCOUNTER = SUPERCOUNTER+1;
		break;
     
	case 5:
	     
	    if(a>=1&&a<=4) Instantiate(BB1,A.transform.position,A.transform.rotation);
		if(b>=1&&b<=4) Instantiate(BB1,B.transform.position,B.transform.rotation);
		if(c>=1&&c<=4) Instantiate(BB1,C.transform.position,C.transform.rotation);
		if(d>=1&&d<=4) Instantiate(BB1,D.transform.position,D.transform.rotation);
		Instantiate(GB1,E.transform.position,E.transform.rotation);
		if(f>=1&&f<=4) Instantiate(BB1,F.transform.position,F.transform.rotation);
		if(g>=1&&g<=4) Instantiate(BB1,G.transform.position,G.transform.rotation);
	     
		SUPERCOUNTER = SUPERCOUNTER+1;
		break;
	
	case 6:
	     
		if(a>=1&&a<=4) Instantiate(BB1,A.transform.position,A.transform.rotation);
		if(b>=1&&b<=4) Instantiate(BB1,B.transform.position,B.transform.rotation);
		if(c>=1&&c<=4) Instantiate(BB1,C.transform.position,C.transform.rotation);
		if(d>=1&&d<=4) Instantiate(BB1,D.transform.position,D.transform.rotation);
		if(e>=1&&e<=4) Instantiate(BB1,E.transform.position,E.transform.rotation);
		Instantiate(GB1,F.transform.position,F.transform.rotation);
		if(g>=1&&g<=4) Instantiate(BB1,G.transform.position,G.transform.rotation);
	     SUPERCOUNTER = SUPERCOUNTER+1;
		break;
	
	case 7:
	
	     if(a>=1&&a<=4) Instantiate(BB1,A.transform.position,A.transform.rotation);
		if(b>=1&&b<=4) Instantiate(BB1,B.transform.position,B.transform.rotation);
		if(c>=1&&c<=4) Instantiate(BB1,C.transform.position,C.transform.rotation);
	    if(d>=1&&d<=4) Instantiate(BB1,D.transform.position,D.transform.rotation);
		if(e>=1&&e<=4) Instantiate(BB1,E.transform.position,E.transform.rotation);
        if(f>=1&&f<=4) Instantiate(BB1,F.transform.position,F.transform.rotation);
        Instantiate(GB1,G.transform.position,G.transform.rotation);
		
	     SUPERCOUNTER = SUPERCOUNTER+1;
		break;
   
  }
		
		// Cleared, so the next call rolls the 1 in 50 chance afresh.
		SpecialRound = false;   
	}
	}
}




//MAIN TIMER AND DEAD COMMAND//

	public  virtual void Update ()

    {

	bool true1=true;
	// Copies the static row count into an instance field each frame.
	InsSUPERCOUNTER = SUPERCOUNTER;
	
    timer += Time.smoothDeltaTime;
	// The amount added per frame is timer / 9400, so it grows over time. At timer = 94 seconds
	// each frame adds 0.01, and at 188 seconds it adds 0.02.
	SPEED += timer/9400;
	

	// Moves this object up at SPEED through its rigidbody, the same speed PLAYERMOVE gives the
	// player.
	gameObject.transform.rigidbody.velocity = transform.up*SPEED;
	scorecounter = PLAYER.transform.position.y;
	// Negative heights leave the last shown score on screen. The "f0" format rounds to a whole
	// number, so 12.6 shows as 13.
	if (scorecounter>=0){
    ((TextMesh)score.GetComponent(typeof(TextMesh))).text = scorecounter.ToString("f0");
	
	}
	// FloorToInt followed by integer division: height 27.4 gives 27 / 10 = 2, and height -5.3
	// gives -6 / 10 = 0, since C# truncates toward zero. Spawner is called at most once per frame,
	// so a count that has fallen behind catches up one row per frame.
	SUPERscorecounter = Mathf.FloorToInt(scorecounter)/10; //make an int of floted value
	// A row comes with every ten units climbed, the first at once.
	if(SUPERscorecounter >= SUPERCOUNTER) Spawner();
	// PLAYERMOVE sets dead when the player leaves view, and MENUBTTN clears it. While it is set,
	// speed is forced to 0 every frame.
	if(PLAYERMOVE.dead==true1)
	{
	 SPEED = 0;
	 
	 
	if(control==true1)
	{//highscore
	// GetInt gives 0 when no score is stored yet, so the first run that ends above height 0
	// records a best.
	tempscore = PlayerPrefs.GetInt("score"); 
	if(scorecounter>tempscore)
	{
		// Stored truncated, so 41.8 saves as 41. The leaderboard report only runs when the local
		// user is signed in.
		PlayerPrefs.SetInt("score",(int)scorecounter);
		if (Social.localUser.authenticated)
		Social.ReportScore((long)scorecounter,"Score",null);
		PRINTHIGHSCORE = true;
		}
		else PRINTHIGHSCORE = false;
		
		int totalscore = PlayerPrefs.GetInt("totalScore");
		// Adds this run's height to the stored total and truncates the sum, so 100 + 41.8 becomes
		// 141.
		totalscore = (int)(totalscore + scorecounter);
		PlayerPrefs.SetInt("totalScore",totalscore);
		if (Social.localUser.authenticated)
		Social.ReportScore((long)totalscore,"OverallScore",null);
		
	 
	// Dead waits one second and then loads the menu. Clearing control makes later frames skip this
	// whole block.
	StartCoroutine(Dead());
	control = false;
	}
	
	
	} 
   	}

/// <summary>
/// WaitForSeconds runs on scaled time, so while the time scale is 0 the menu load waits too.
/// </summary>
public virtual IEnumerator Dead () {
	
	yield return new WaitForSeconds (1);
	
	Application.LoadLevel("MENU");
	
}
	public virtual void Main() {}

}
