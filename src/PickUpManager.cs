/*
 * Turns a picked-up object's tag into that level's completion steps. Start resets ten
 * level-complete PlayerPrefs keys to 0. PickupObject calls PickupObjects with its own tag. Most
 * cases then hide the game play manager's enemy and compare the level manager's current index plus
 * one with the number the case expects. On a match they lock player control and call
 * GameOver_TimeDelay with Success and 2. The two Get methods read saved level values from
 * PlayerPrefs.
 */
using Z;
using UnityEngine;
using System;

public class PickUpManager : MonoBehaviour
{
    /// <summary>
    /// Start replaces this array, so values set in the Inspector are not kept.
    /// </summary>
    public String[] _KeyforLevelComplete;
    public LevelManager _levelManager;
    public Level_2 _Level_2;
    public Level_3 _Level_3;
    // Use this for initialization
    void Start()
    {
        _KeyforLevelComplete = new string[10];
        _KeyforLevelComplete[0] = "_KeyforLevelComplete_1";
        _KeyforLevelComplete[1] = "_KeyforLevelComplete_2";
        _KeyforLevelComplete[2] = "_KeyforLevelComplete_3";
        _KeyforLevelComplete[3] = "_KeyforLevelComplete_4";
        _KeyforLevelComplete[4] = "_KeyforLevelComplete_5";
        _KeyforLevelComplete[5] = "_KeyforLevelComplete_6";
        _KeyforLevelComplete[6] = "_KeyforLevelComplete_7";
        _KeyforLevelComplete[7] = "_KeyforLevelComplete_8";
        _KeyforLevelComplete[8] = "_KeyforLevelComplete_9";
        _KeyforLevelComplete[9] = "_KeyforLevelComplete_10";

        // This runs on every Start, so any saved completion flags under these keys are cleared to
        // 0 each time this component starts.
        for (int j = 0; j < _KeyforLevelComplete.Length; j++)
        {
            PlayerPrefs.SetInt(_KeyforLevelComplete[j],0); 
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void PickupObjects(String _PickUpTag)
    {
        switch (_PickUpTag)
        {

            case "DoorKey":
                Debug.LogError("DoorKey Level 1");
                // Adding one makes the check pass when the index is one below the case's number:
                // an index of 0 gives 1, which matches DoorKey's level.
                int LevelNumber_1 = _levelManager.GetCurrnetLevelIndex();
                LevelNumber_1 += 1;
                // This is set before the level check, so the key counts as picked on any level.
                _Level_2.IsKeyPicked = true;
                // The enemy is hidden whether or not the level number matches.
                _levelManager._GamePlayManager._Emeny.SetActive(false);
                if (LevelNumber_1 == 1)
                {
                    // Control is turned off in the same step that the success result is scheduled,
                    // and only on the matching level.
                    FPH_PlayerController.canBeControlled = false;
                    _levelManager._GamePlayManager.GameOver_TimeDelay(GameOverState.Success, 2);
                }
                break;
            case "DoorObjectl2":
                Debug.LogError("DoorObjectl2 Level 2");
                _levelManager._GamePlayManager._Emeny.SetActive(false);
                int LevelNumber_2 = _levelManager.GetCurrnetLevelIndex();
                LevelNumber_2 += 1;
               
                if (LevelNumber_2 == 2)
                {
                    _levelManager._GamePlayManager.GameOver_TimeDelay(GameOverState.Success, 2);
                    FPH_PlayerController.canBeControlled = false;
                }
                break;
            case "Paperl3":
                Debug.LogError("Paperl3");
                _levelManager._GamePlayManager._Emeny.SetActive(false);
                // Paperl3 shows the letter and, on a match, only locks control; this case makes no
                // GameOver_TimeDelay call.
                _Level_3._Letter_L3.SetActive(true);
                int LevelNumber_3 = _levelManager.GetCurrnetLevelIndex();
                LevelNumber_3 += 1;

                if (LevelNumber_3 == 3)
                {
                    FPH_PlayerController.canBeControlled = false;
                }
                break;
            // Unlike the other cases, MagicBook leaves the enemy active.
            case "MagicBook":
                Debug.LogError("MagicBook");
                int LevelNumber_4 = _levelManager.GetCurrnetLevelIndex();
                   LevelNumber_4 += 1;

                if (LevelNumber_4 == 4)
                {
                    _levelManager._GamePlayManager.GameOver_TimeDelay(GameOverState.Success, 2);     
                    FPH_PlayerController.canBeControlled = false;
                }
                break;
            case "MasterKeyL5":
                Debug.LogError("MasterKeyL5");
                _levelManager._GamePlayManager._Emeny.SetActive(false);
                int LevelNumber_5 = _levelManager.GetCurrnetLevelIndex();
                LevelNumber_5 += 1;
                if (LevelNumber_5 == 5)
                {
                    _levelManager._GamePlayManager.GameOver_TimeDelay(GameOverState.Success, 2);
                    FPH_PlayerController.canBeControlled = false;
                }
                break;
            case "DoorObjectl6":
                Debug.LogError("DoorObjectl6");
                _levelManager._GamePlayManager._Emeny.SetActive(false);
                int LevelNumber_6 = _levelManager.GetCurrnetLevelIndex();
                LevelNumber_6 += 1;
                if (LevelNumber_6 == 6)
                {
                    _levelManager._GamePlayManager.GameOver_TimeDelay(GameOverState.Success, 2);
                    FPH_PlayerController.canBeControlled = false;
                }
                break;
            case "Passcodel7":
                Debug.LogError("Passcodel7");
                _levelManager._GamePlayManager._Emeny.SetActive(false);

                int LevelNumber_7 = _levelManager.GetCurrnetLevelIndex();
                LevelNumber_7 += 1;
                if (LevelNumber_7 == 7)
                {
                    _levelManager._GamePlayManager.GameOver_TimeDelay(GameOverState.Success, 2);
                    FPH_PlayerController.canBeControlled = false;
                }
                break;
            // Tags with no case do nothing.
            default:
                break;
        }

    }

    public int GetCurrentLevel()
    {
        // PlayerPrefs.GetInt returns 0 when the key has never been saved.
        return PlayerPrefs.GetInt(GameConstants.keyForLevel);
    }

    public int GetCurrentUnlockLevel()
    {
        // This is also 0 when the key is absent.
        return PlayerPrefs.GetInt(GameConstants.keyForUnlockedLevels);
    }
}
