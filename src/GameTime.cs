/*
 * Counts down the level's time limit and shows it every frame as text and as a fill bar. On Start,
 * setLevelTime takes the limit from a per-level table. Update subtracts frame time only while
 * timeEnabled is set. GamePlayManager clears and sets that flag on pause, resume and game over,
 * and OnEnable and OnDisable set it too. When the time runs out, the countdown stops by clearing
 * the flag.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Globalization;

public class GameTime : MonoBehaviour {

	public float levelTime;
	public float levelTimeRemaining;
	private float  minutes;
	private float  seconds;
	private  float hours;
	public  Text timeText;
    public Image timeBar;
   
    public GamePlayManager _gamePlayManager;
    /// <summary>
    /// Indexed by the saved level; its 11 entries cover indexes 0 to 10.
    /// </summary>
    public float[] secondsPerLevel = new float[] { 120, 130, 140, 150, 160, 170, 180, 190, 200, 210, 220 };
    public bool timeEnabled=true;
    void Start () {

        // Falls back to a Text on the same GameObject.
        if (timeText == null)
        {
            timeText = gameObject.GetComponent<Text>();
        
        }
		setLevelTime ();
	}
    void OnEnable()
    {
        timeEnabled = true;

    }

    public void AddTime(int Seconds)
    {

        // Only the remaining time grows, so the bar ratio can pass 1, which Image.fillAmount
        // clamps. This does not set timeEnabled.
        levelTimeRemaining += Seconds;
    }
    void OnDisable()
    {
        timeEnabled = false;
    }
    void Update()
    {
        if (timeEnabled)
        {
            levelTimeRemaining -= Time.deltaTime;
        }

        // The check comes after the subtraction, so the value can end slightly below zero.
        if (levelTimeRemaining <= 0)
        {
            timeEnabled = false;
        }

        // Minutes and hours are totals, not parts. For example, 150 s gives minutes 2.5, hours
        // about 0.042 and seconds 30.
        calculateTimeValues();
     
        string timeString = string.Empty;

        if (hours > 1)
        {

            timeString += (int)hours + ":";
        }

        if (minutes > 1 )
        {

            timeString += (int)minutes + ":";
        }


        // Example: 150.25 remaining gives "2:30:25". The hours are skipped because they are not
        // above 1.
        timeString += (int)seconds + ":";

        int fractions = FractionalPart(levelTimeRemaining);
        timeString += fractions;

      timeText.text= timeString;


        ScaleBar();

    }
    /// <summary>
    /// Returns the digits after the point, rounded to two places. For example, 12.25 gives 25,
    /// 12.5 gives 5, and a value that rounds to a whole number gives 0.
    /// </summary>
    int FractionalPart(double n)
    {
        string s = n.ToString("#.##", CultureInfo.InvariantCulture);
        int point = s.IndexOf(".");
        return point < 0 ? 0 : int.Parse(s.Substring(point + 1));
    }
   void calculateTimeValues()
    {
        minutes = levelTimeRemaining / 60;
        hours = (minutes / 60);

        seconds = levelTimeRemaining % 60;
           

    }

    void  ScaleBar()
    {
        if (timeBar != null)
        {

            // Example: 60 of 120 seconds left gives a fill of 0.5.
            timeBar.GetComponent<Image>().fillAmount = levelTimeRemaining / levelTime ;
        }
    }

	void setLevelTime()
	{
        // The saved level is an index from 0: index 0 takes secondsPerLevel[0], which is 120.
        // Indexes beyond the array keep the inspector's levelTime.
        int currentLevel = PlayerPrefs.GetInt(GameConstants.keyForLevel);
		if (currentLevel < secondsPerLevel.Length)
		{
			levelTime = secondsPerLevel [currentLevel];
        }
		levelTimeRemaining = levelTime;
        // Saves the whole-second limit under the "Time" key.
        PlayerPrefs.SetInt("Time", (int)levelTime);
	}
}
