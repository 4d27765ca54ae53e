/*
 * Checks the level side of the game. GameTime counts down from 120 s and stops at zero.
 * LevelManager shows and advances the saved level and passes its end to GamePlayManager. Level
 * collects its child LevelObjects and hears their completions only while it is enabled and active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void CountdownShowsTheSavedLevelsTimeAndStopsAtZero()
    {
        GameObject timer = new GameObject("Timer");
        timer.SetActive(false);
        timer.AddComponent<Text>();
        GameTime time = timer.AddComponent<GameTime>();
        // fillAmount is the time remaining over the total: after one 0.5 s frame it is 119.5/120.
        time.timeBar = new GameObject("TimeBar").AddComponent<Image>();
        timer.SetActive(true);

        Host.RunFrame(0.5f);
        Assert.Equal("1:59:5", timer.GetComponent<Text>().text);
        Assert.Equal(119.5f / 120f, time.timeBar.fillAmount);
        Host.RunFrame(0.5f);
        Assert.Equal("1:59:0", timer.GetComponent<Text>().text);

        // Leaves 1 s. Three frames would take 1.5 s, but the countdown halts at 0, switches the
        // text to the shorter form and disables itself.
        time.AddTime(-118);
        RunFrames(3, 0.5f);
        Assert.Equal("0:0", timer.GetComponent<Text>().text);
        Assert.False(time.timeEnabled);
        Assert.Equal(0f, time.levelTimeRemaining);
    }

    [Fact]
    public void LevelManagerShowsTheSavedLevelAndEndsItThroughGamePlayManager()
    {
        PlayerPrefs.SetInt(GameConstants.keyForLevel, 1);
        LevelScene scene = new LevelScene();
        LevelManager levels = scene.levelManager;
        Host.RunFrame(0.5f);
        Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(levels.levels, l => l.activeInHierarchy));

        levels.ActiveNextLevel();
        Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(levels.levels, l => l.activeInHierarchy));
        Assert.Equal(2, levels.GetCurrnetLevelIndex());

        levels.levelComplete(levels.getCurrentLevel());
        Assert.True(scene.gamePlay._SuccessDialouge.activeInHierarchy && levels.SuccessDialouge.activeInHierarchy);
        levels.levelFailed(levels.getCurrentLevel());
        Assert.True(scene.gamePlay._FailDialouge.activeInHierarchy && levels.failDialouge.activeInHierarchy);

        levels.RestartLevel();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    class HeardLevel : Level
    {
        public GameObject heard;

        /// <summary>
        /// Records each objective that the base callback handles, so the test can see whether the
        /// level heard it.
        /// </summary>
        protected override void objectiveCallBack(GameObject obj)
        {
            base.objectiveCallBack(obj);
            heard = obj;
        }
    }

    [Fact]
    public void EnabledLevelListsItsChildrenAndHearsCompletedObjectives()
    {
        GameObject levelObject = new GameObject("Level");
        levelObject.SetActive(false);
        HeardLevel level = levelObject.AddComponent<HeardLevel>();
        LevelObject objective = new GameObject("Objective").AddComponent<LevelObject>();
        objective.transform.SetParent(level.transform);
        // The level is still inactive, so this completion goes unheard.
        objective.ObjectiveCompleted();
        Assert.Null(level.heard);
        GameObject triggered = null;
        System.Action<GameObject> onTriggered = obj => triggered = obj;
        // The event is static, so the handler is removed at once to keep it from firing in later
        // tests.
        LevelObject.Objective_triggered += onTriggered;
        objective.TriggerEnter(null);
        LevelObject.Objective_triggered -= onTriggered;
        Assert.Same(objective.gameObject, triggered);

        levelObject.SetActive(true);
        Host.RunFrame(0.5f);
        Assert.Equal(new[] { objective.gameObject }, level.objectives);
        objective.ObjectiveCompleted();
        Assert.Same(objective.gameObject, level.heard);
        level.heard = null;
        // A disabled level no longer hears completions, even though its object stays active.
        level.enabled = false;
        objective.ObjectiveCompleted();
        Assert.Null(level.heard);
    }
}
