/*
 * Owns pausing and the end of a round. Pausing sets Time.timeScale to 0 and stops the GameTime
 * countdown, and resuming reverses both. GameOver shows the success or fail dialog and freezes
 * time. GameOver_TimeDelay starts a coroutine: on success it hides the enemy and saves unlock
 * progress at once, then waits before calling GameOver. CheckUnlockNewLevel compares the saved
 * current level with the saved unlocked count and returns a code that UnlockLevel acts on. The
 * static _CurrentLevel and _LastUnlockLevel are refreshed from PlayerPrefs during each check.
 */
using UnityEngine;
using System.Collections;

public class GamePlayManager : MonoBehaviour {
    [SerializeField]
    private bool _gameIsPaued;
    public GameTime _GameTime;

    public GameObject _SuccessDialouge;
    public GameObject _FailDialouge;
    public GameObject _Emeny;
    public FPH_PlayerController _FPH_PlayerController;
  

   

    /// <summary>
    /// The setter always calls PauseGame or ResumeGame, even when the value does not change.
    /// </summary>
    public bool GameIsPased
    {
        get
        {
            return _gameIsPaued;
        }
        set
        {
            _gameIsPaued = value;
            if (_gameIsPaued)
            {
                PauseGame();
            }
            else
            {
                ResumeGame();
            }
        }

    }


    void Start()
    {
        // Time.timeScale is global and survives scene loads, so a pause or GameOver in the
        // previous scene would otherwise leave this one frozen.
        Time.timeScale = 1f;
        ShowKeyValues();
    }
    
    void PauseGame()
    {
        Time.timeScale = 0f;
        _GameTime.timeEnabled = false;
    }
    void ResumeGame()
    {
        Time.timeScale = 1f;
        _GameTime.timeEnabled = true;
    }



    /// <summary>
    /// The countdown stops first. The two states are checked separately, so any other value only
    /// stops time. Setting timeScale to 0 last also halts coroutines that wait with WaitForSeconds.
    /// </summary>
    public void GameOver(GameOverState m_GameOverState)
    {
        _GameTime.timeEnabled = false;

        if (m_GameOverState == GameOverState.Success)
        {
            _SuccessDialouge.SetActive(true);
            _Emeny.SetActive(false);

          
        }
        if (m_GameOverState == GameOverState.Fail)
        {
            _FailDialouge.SetActive(true);
            
        }
        Time.timeScale = 0f;
    }

    public void GameOver_TimeDelay(GameOverState m_GameOverState, float _Time)
    {
        Debug.LogError("GameOver_TimeDelay ");

        StartCoroutine(CoRoutine_GameOver(m_GameOverState, _Time));
    }

    void Crashed()
    {
       GameOver(GameOverState.Fail);
    }
   /// <summary>
   /// On success, unlock progress is written before the wait, so it is saved even if the delay
   /// never finishes.
   /// </summary>
   IEnumerator CoRoutine_GameOver(GameOverState m_GameOverState, float _Time)
    {
        if (m_GameOverState == GameOverState.Success)
        {
           
            _Emeny.SetActive(false);
            UnlockLevel(CheckUnlockNewLevel());
        }

        // WaitForSeconds uses scaled time, so a pause during the delay postpones GameOver until
        // the game resumes.
        yield return new WaitForSeconds(_Time);
        GameOver(m_GameOverState);
    }

    /// <summary>
    /// Waits 10 scaled seconds, then turns the enemy on only if it is not already active in the
    /// hierarchy.
    /// </summary>
    IEnumerator Enmy_timeDelay()
    {
        yield return new WaitForSeconds(10);
        
        if (!_Emeny.activeInHierarchy)
        {
            _Emeny.SetActive(true);
        }
        else { Debug.Log("Emny is Already active in scence"); }
      
    }

    /// <summary>
    /// Cehck and happan logic for unlocking
    /// </summary>
    /// <returns></returns>
    public int CheckUnlockNewLevel()
    {
        // The return codes match the ones UnlockLevel expects: 0 means already unlocked, 1 means a
        // new unlock, and 2 means the last level.
        int ReturnValue = -1;

        // Index 6 is treated as the final level.
        int lastLevelIndex = 6;
        ShowKeyValues();
        _CurrentLevel = M_GetCurrentLevel();
        if (_CurrentLevel != lastLevelIndex)
        {

            // Each IsLevelAlreadyUnlock call re-reads PlayerPrefs, and exactly one of the two
            // branches sets the result. Example: current 3 and unlocked 3 gives 1; current 2 and
            // unlocked 3 gives 0.
            if (!IsLevelAlreadyUnlock())
            {
                Debug.LogError("New Unlock Lvl Index is " + (_CurrentLevel + 1));
                ReturnValue = 1;
            
            }
            if (IsLevelAlreadyUnlock())
            {

                Debug.LogError("Next Lvl is Already Unlocked there is no need to update player prefs Next Level Index is " + (_CurrentLevel + 1));
                ReturnValue = 0;

            }

        }
        else if (_CurrentLevel == lastLevelIndex)
        {

            ReturnValue = 2;
            //game over or say game complete
        }
        else
        {
            Debug.Log("Not Last Level invalid value");
        }
        return ReturnValue;
    }


    /// <summary>
    /// 0--Lvl already Unlock
    /// 1--new Unlock
    /// 2-- Last Level
    /// </summary>
    /// <param name="_Value"></param>
    public void UnlockLevel(int _Value)
    {
        // Any code other than 0, 1 or 2, including -1, only logs.
        switch (_Value)
        {
            case 0:
                //Lvl already Unlock
                Debug.LogError("//Lvl already Unlock");
                ShowKeyValues();

                break;

            case 1:
                //new Level Unlocked
                Debug.LogError("//new Level Unlocked");

                ShowKeyValues();

                // Example: a saved unlocked count of 3 becomes 4.
                int _UnlockedLevels= M_GetLastUnlockLevel();
                _UnlockedLevels++;
                PlayerPrefs.SetInt(GameConstants.keyForUnlockedLevels, _UnlockedLevels);
                break;


            case 2:
                //Last level Found
                Debug.LogError("//Last level Found");
                
                ShowKeyValues();

                // The unlocked count is pinned to 6 and the current index goes back to 0 before
                // build scene 1 loads.
                PlayerPrefs.SetInt(GameConstants.keyForUnlockedLevels,6);
                PlayerPrefs.SetInt(GameConstants.keyForLevel, 0);

                Application.LoadLevel(1);

                break;

                  

            default:
                Debug.LogError("Default value  found");
                break;

          
        }
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 when the key has never been saved.
    /// </summary>
    public int M_GetCurrentLevel()
    {
        return PlayerPrefs.GetInt(GameConstants.keyForLevel);
    }

    public int M_GetLastUnlockLevel()
    {
        return PlayerPrefs.GetInt(GameConstants.keyForUnlockedLevels);
    }


    public void ShowKeyValues()
    {
        int m_KeyLevel = M_GetCurrentLevel();
        int m_KeyUnLevel = M_GetLastUnlockLevel();
        
        Debug.LogError("KeyLevel "+m_KeyLevel+" KeyUnLevel"+m_KeyUnLevel);
    }

    /// <summary>
    /// Static and shared by every instance. CheckUnlockNewLevel and IsLevelAlreadyUnlock overwrite
    /// them from PlayerPrefs.
    /// </summary>
    public static int _CurrentLevel=0;
    public static int  _LastUnlockLevel;
   
  

    /// <summary>
    /// True only when the current index is strictly below the unlocked count. For example, 4 and 5
    /// give true, while 5 and 5 give false.
    /// </summary>
    public bool IsLevelAlreadyUnlock()
    {
        _CurrentLevel = M_GetCurrentLevel();
        _LastUnlockLevel = M_GetLastUnlockLevel();


        bool IsLvlAlreadyUnlock;


        if (_CurrentLevel < _LastUnlockLevel)
        {
            IsLvlAlreadyUnlock = true;
        }
        else
        {
            IsLvlAlreadyUnlock = false;
        }
        ShowKeyValues();
        return IsLvlAlreadyUnlock;

    }

}
