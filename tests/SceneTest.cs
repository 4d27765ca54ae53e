using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's stand-in keeps its state for the process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a new scene with the saved progress at the first level.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        SceneManager.LoadScene(0);
        Time.timeScale = 1f;
        PlayerPrefs.SetInt(GameConstants.keyForLevel, 0);
        PlayerPrefs.SetInt(GameConstants.keyForUnlockedLevels, 0);
        FPH_PlayerController.canBeControlled = true;
    }

    protected static void RunFrames(int count, float seconds)
    {
        for (int i = 0; i < count; i++)
        {
            Host.RunFrame(seconds);
        }
    }
}
