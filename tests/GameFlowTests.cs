/*
 * Checks GamePlayManager's pausing, game over and unlocking. Each test wires its objects in code,
 * then drives Host.RunFrame with 0.5 s frames and reads the dialogs, Time.timeScale, the countdown
 * and the PlayerPrefs keys.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameFlowTests : SceneTest
{
    /// <summary>
    /// The countdown starts at 120 s, and the first frame leaves 119.5. While the pause object is
    /// active, timeScale is 0, so that frame's deltaTime is 0 and nothing is taken. Once the object
    /// is hidden, the next frame takes 0.5 s again.
    /// </summary>
    [Fact]
    public void PauseObjectFreezesTheCountdownWhileShown()
    {
        LevelScene scene = new LevelScene();
        GameObject pause = new GameObject("PauseMenu");
        pause.SetActive(false);
        pause.AddComponent<GamePauseOnActive>()._GPM = scene.gamePlay;
        Host.RunFrame(0.5f);

        pause.SetActive(true);
        Host.RunFrame(0.5f);
        Assert.True(scene.gamePlay.GameIsPased);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(119.5f, scene.gamePlay._GameTime.levelTimeRemaining);

        pause.SetActive(false);
        Host.RunFrame(0.5f);
        Assert.False(scene.gamePlay.GameIsPased);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(119f, scene.gamePlay._GameTime.levelTimeRemaining);
    }

    [Fact]
    public void GameOverShowsItsDialogAndTheDelayedFormWaitsUnpausedTime()
    {
        GamePlayManager gamePlay = new LevelScene().gamePlay;
        Host.RunFrame(0.5f);

        gamePlay.GameOver(GameOverState.Fail);
        Assert.True(gamePlay._FailDialouge.activeInHierarchy && gamePlay._Emeny.activeInHierarchy);
        Assert.False(gamePlay._GameTime.timeEnabled);
        Assert.Equal(0f, Time.timeScale);
        gamePlay.GameOver(GameOverState.Success);
        Assert.True(gamePlay._SuccessDialouge.activeInHierarchy);
        Assert.False(gamePlay._Emeny.activeInHierarchy);

        gamePlay._SuccessDialouge.SetActive(false);
        gamePlay._Emeny.SetActive(true);
        gamePlay.GameIsPased = false;
        // Unlocking and hiding the enemy happen at the call, but the dialog waits. Three frames
        // give 1.5 s of the 2. The four paused frames add nothing, and the next unpaused frame
        // reaches 2 s.
        gamePlay.GameOver_TimeDelay(GameOverState.Success, 2);
        Assert.False(gamePlay._Emeny.activeInHierarchy);
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.keyForUnlockedLevels));
        RunFrames(3, 0.5f);
        gamePlay.GameIsPased = true;
        RunFrames(4, 0.5f);
        Assert.False(gamePlay._SuccessDialouge.activeInHierarchy);
        gamePlay.GameIsPased = false;
        Host.RunFrame(0.5f);
        Assert.True(gamePlay._SuccessDialouge.activeInHierarchy);
    }

    [Fact]
    public void UnlockingCountsUpOnceAndTheLastLevelStartsOver()
    {
        GamePlayManager gamePlay = new GameObject("GamePlayManager").AddComponent<GamePlayManager>();

        // Needs both keys at 0. The first call offers one unlock; once one is stored it offers
        // none, so a second UnlockLevel leaves the count at 1.
        Assert.Equal(1, gamePlay.CheckUnlockNewLevel());
        gamePlay.UnlockLevel(gamePlay.CheckUnlockNewLevel());
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.keyForUnlockedLevels));
        Assert.Equal(0, gamePlay.CheckUnlockNewLevel());
        gamePlay.UnlockLevel(gamePlay.CheckUnlockNewLevel());
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.keyForUnlockedLevels));

        PlayerPrefs.SetInt(GameConstants.keyForLevel, 6);
        // From saved level 6 the unlock value is 2. Applying it stores 6 unlocked levels, resets
        // the level to 0 and loads build index 1.
        Assert.Equal(2, gamePlay.CheckUnlockNewLevel());
        gamePlay.UnlockLevel(gamePlay.CheckUnlockNewLevel());
        Assert.Equal(6, PlayerPrefs.GetInt(GameConstants.keyForUnlockedLevels));
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.keyForLevel));
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }
}
