/*
 * While PLAYERMOVE.dead is true and the local user is signed in, each frame compares
 * MAIN.scorecounter and the stored totalScore against fixed thresholds. Each threshold reached
 * reports its achievement as fully complete and enables Game Center's default completion banner.
 * The control flags limit each report to once per component instance; they are not saved, so a new
 * instance reports again.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;

[System.Serializable]
public class GameAchievements : MonoBehaviour
{
    /// <summary>
    /// Each flag is cleared after its achievement is reported; because they are public, one
    /// unchecked in the inspector skips that achievement.
    /// </summary>
    public bool control100 = true;
    public bool control500 = true;
    public bool control1000 = true;
    public bool control1500 = true;
    public bool control2000 = true;
    public bool controlO1000 = true;
    public bool controlO5000 = true;
    public bool controlO10000 = true;
    public bool controlO20000 = true;
    public bool controlO50000 = true;
    
    public virtual void Update()
    {    
        if(PLAYERMOVE.dead == true && Social.localUser.authenticated)
        {
            // The checks are independent, so one frame can report several: a scorecounter of 1200
            // reports S100, S500 and S1000 together.
            if(MAIN.scorecounter >= 100 && control100 == true)
            {
                // Progress 100.0 marks the achievement complete; with a null callback the result
                // of the report is not checked.
                Social.ReportProgress("S100", 100.0, null);
                GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
                control100 = false;
            }
            if(MAIN.scorecounter >= 500 && control500 == true)
            {
                Social.ReportProgress("S500", 100.0, null);
                GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
                control500 = false;
            }
            if(MAIN.scorecounter >= 1000 && control1000 == true)
            {
                Social.ReportProgress("S1000", 100.0, null);
                GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
                control1000 = false;
            }
            if(MAIN.scorecounter >= 1500 && control1500 == true)
            {
                Social.ReportProgress("S1500", 100.0, null);
                GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
                control1500 = false;
            }
            if(MAIN.scorecounter >= 2000 && control2000 == true)
            {
                Social.ReportProgress("S2000", 100.0, null);
                GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
                control2000 = false;
            }
            
            // A missing key yields 0, so no total-score achievement is reported until totalScore
            // has been saved.
            int total = PlayerPrefs.GetInt("totalScore");
            if(total >= 1000 && controlO1000 == true)
            {
                Social.ReportProgress("O1000", 100.0, null);
                GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
                controlO1000 = false;
            }
            if(total >= 5000 && controlO5000 == true)
            {
                Social.ReportProgress("O5000", 100.0, null);
                GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
                controlO5000 = false;
            }
            if(total >= 10000 && controlO10000 == true)
            {
                Social.ReportProgress("O10000", 100.0, null);
                GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
                controlO10000 = false;
            }
            if(total >= 20000 && controlO20000 == true)
            {
                Social.ReportProgress("O20000", 100.0, null);
                GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
                controlO20000 = false;
            }
            if(total >= 50000 && controlO50000 == true)
            {
                Social.ReportProgress("O50000", 100.0, null);
                GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
                controlO50000 = false;
            }
        }
    }
    public virtual void Main()
    {
    }
}
