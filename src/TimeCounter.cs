/*
 * Counts a shared countdown down each unpaused frame, shows it as minutes and seconds, and tracks
 * remaining time as a fraction of the start value. At zero it ends the game: it shows the
 * game-over box, hides play controls, freezes time and shows one interstitial ad.
 */
using UnityEngine;

public class TimeCounter : MonoBehaviour {

public float mytime;
public float timeBarValue;//Slider Value
public float totalTime; //store total time for later 
public TextMesh TimerTextMesh;
public float TimerForMinutes;
public float TimerForSeconds;
public GameObject GameOverDialogBox;
public GameObject PauseButton;
public GameObject Clock;
public GameObject Controls;
public GameObject MiniMapCamera;
public GameObject Health;
	// Use this for initialization
	void Start () {
        totalTime = mytime;
        timeBarValue = 1f;
        ConstantsClass.isLevelCompleted = false;
        ConstantsClass.isGameOver = false;
        ConstantsClass.isGamePaused = false;
        ConstantsClass.AdStop2 = true;
	}
	
	// Update is called once per frame
	void Update () {
        Timer(); 
    }
    void Timer()
    {
        if (ConstantsClass.isGamePaused==false)
        {   
            ConstantsClass.mytime -= Time.deltaTime;
            //When Minutes and seconds are required then 
            TimerForMinutes = Mathf.Floor(ConstantsClass.mytime / 60);
            // For 125 seconds left, this gives 2 and 5, shown as 02:05.
            TimerForSeconds = Mathf.Floor(ConstantsClass.mytime % 60);
            TimerTextMesh.text = "" + TimerForMinutes.ToString("00") + ":" + TimerForSeconds.ToString("00");//Write this in the textMesh attached in UNITY 
            if (ConstantsClass.isGameOver == false)
            {
           // A shared 30 seconds left against a starting mytime of 60 gives just under 0.5.
           timeBarValue = (ConstantsClass.mytime - Time.deltaTime) / (totalTime);
            }
        }
        if (timeBarValue <= 0){
            Debug.Log("timer Zero reached !");
            GameOverDialogBox.SetActive(true);
            ConstantsClass.isGameOver = true;
            PauseButton.SetActive(false);
            Clock.SetActive(false);
            Controls.SetActive(false);
            MiniMapCamera.SetActive(false);
            Health.SetActive(false);
            Time.timeScale = 0;
            // AdStop2, reset in Start, limits the ad to one showing, though this block repeats
            // every frame after zero.
            if (ConstantsClass.AdStop2)
            {
                AdMob.showInterstitial();
                ConstantsClass.AdStop2 = false;
            }
        }
    }
}
