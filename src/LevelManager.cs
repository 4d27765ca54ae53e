/*
 * Decides which entry of levels is active. Start deactivates all of them, then activates the one
 * at the saved index (default 0). levelComplete and levelFailed pass the result on to
 * GamePlayManager.GameOver and show this manager's dialogs. ActiveNextLevel saves the next index
 * and switches to that entry, going back to 0 after index 6.
 */
using UnityEngine;


public class LevelManager : MonoBehaviour {

	public GameObject[] levels;

	public GameObject  failDialouge;
	public GameObject SuccessDialouge;


    public GamePlayManager _GamePlayManager;


	private GameObject currentLevel;

    void Start()
    {

        DeActiveLevelGB();
    

        ActivateCurrentLevel();

    }
	void OnEnable()
	{
	}

	void ActivateCurrentLevel()
    {

        // The saved index is used directly, so a value outside levels throws
        // IndexOutOfRangeException.
        int currentLevel = PlayerPrefs.GetInt(GameConstants.keyForLevel, 0);

        this.currentLevel = levels[currentLevel];

        this.currentLevel.SetActive(true);
    }

    void Update()
    {
	

    }
	public void levelComplete(GameObject obj)
	{
        _GamePlayManager.GameOver(GameOverState.Success);

        // GameOver also activates GamePlayManager's own success dialog; this one is shown as well.
        SuccessDialouge.SetActive (true);
    }

    public void levelFailed(GameObject obj)
    {
        _GamePlayManager.GameOver(GameOverState.Fail);

        failDialouge.SetActive (true);

	}
	void OnDisable()
	{
	}


	public GameObject getCurrentLevel()
	{
		return currentLevel;
	}
        /// <summary>
        /// Deactivating everything first leaves only one level active. Example: a saved 2 becomes
        /// 3, and levels[3] is activated.
        /// </summary>
        public void ActiveNextLevel()
        {
            DeActiveLevelGB();

            int currentLevel = _GamePlayManager.M_GetCurrentLevel();
            // Level 6 is also treated as last in CheckUnlockNewLevel. Here, as there, the index
            // goes back to 0 and scene 1 is loaded.
            if (currentLevel == 6)
            {
                currentLevel = 0;

                // The rest of the method still runs in this call, saving 0 and activating
                // levels[0].
                Application.LoadLevel(1);

            }
            else
            {
                currentLevel++;
            }
            PlayerPrefs.SetInt(GameConstants.keyForLevel,currentLevel);

            this.currentLevel = levels[currentLevel];

            this.currentLevel.SetActive(true);
        }

        public int GetCurrnetLevelIndex()
        {

            return PlayerPrefs.GetInt(GameConstants.keyForLevel, 0);

        }
    public void DeActiveLevelGB()
    {
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i].SetActive(false);
        }

    }

    /// <summary>
    /// The saved index is untouched, so the same level starts again.
    /// </summary>
    public void RestartLevel()
    {
        Application.LoadLevel(1);
    }
}
