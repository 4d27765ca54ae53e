/*
 * Checks PickupObject when something touches it. Only the player's first touch counts. That touch
 * plays the pick-up sound through ZAudioManager, pops up the text and hides the enemy. Depending
 * on the object's tag and the saved level, it then ends Level1 in success, shows Level3's letter
 * or marks Level2's key as picked.
 */
using UnityEngine;
using Xunit;
using Z;

public class PickupTests : SceneTest
{
    /// <summary>
    /// The success waits 2 s. Three 0.5 s frames are not enough; the fourth shows the dialog,
    /// counts one unlocked level and hides both the pop-up text and the key.
    /// </summary>
    [Fact]
    public void DoorKeyOnTheFirstLevelEndsInSuccessAfterTheDelay()
    {
        LevelScene scene = new LevelScene();
        Host.RunFrame(0.5f);

        scene.key.gameObject.SendMessage("OnTriggerEnter", scene.player);

        AudioSource sound = Singleton<ZAudioManager>.Instance._SoundSource;
        Assert.True(sound.isPlaying && sound.clip == scene.key._AudioClip);
        Assert.Equal("You found the door key", scene.key._PickUpText.text);
        Assert.True(scene.key._TextPickUp.activeInHierarchy);
        Assert.True(scene.key._TextPickUp.GetComponent<Animation>().IsPlaying("PopupText"));
        Assert.False(scene.gamePlay._Emeny.activeInHierarchy);
        Assert.False(FPH_PlayerController.canBeControlled);
        RunFrames(3, 0.5f);
        Assert.False(scene.gamePlay._SuccessDialouge.activeInHierarchy);

        Host.RunFrame(0.5f);
        Assert.True(scene.gamePlay._SuccessDialouge.activeInHierarchy);
        Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.keyForUnlockedLevels));
        Assert.False(scene.key._TextPickUp.activeInHierarchy);
        Assert.False(scene.key.gameObject.activeInHierarchy);
    }

    [Fact]
    public void BookAndLetterTakeControlAndEnableControllerGivesItBack()
    {
        PlayerPrefs.SetInt(GameConstants.keyForLevel, 2);
        LevelScene scene = new LevelScene();
        // With this tag the key acts as Level3's paper, and keyForLevel 2 makes Level3 the shown
        // level.
        scene.key.gameObject.tag = "Paperl3";
        Show_Letter letter = scene.level3.gameObject.AddComponent<Show_Letter>();
        letter._Letter = scene.level3._Letter_L3;
        GameObject book = new GameObject("Book");
        book.AddComponent<MeshRenderer>();
        book.AddComponent<BoxCollider>();
        OnBookFound found = book.AddComponent<OnBookFound>();
        Host.RunFrame(0.5f);

        scene.key.gameObject.SendMessage("OnTriggerEnter", scene.player);
        Assert.True(scene.level3._Letter_L3.activeInHierarchy);
        Assert.False(FPH_PlayerController.canBeControlled);
        letter.ShowText();
        Assert.True(letter._LetterFound);
        // EnableController gives control back but leaves the screen locked. ObtainObj below takes
        // control away again, unlocks the screen and hides the book's renderer and collider.
        letter.EnableController();
        Assert.True(FPH_PlayerController.canBeControlled && FPH_ControlManager.isScreenLocked);

        found.ObtainObj();
        Assert.True(found.bookFound);
        Assert.False(FPH_PlayerController.canBeControlled || FPH_ControlManager.isScreenLocked);
        Assert.False(book.GetComponent<MeshRenderer>().enabled || book.GetComponent<BoxCollider>().enabled);
        found.EnableController();
        Assert.True(FPH_PlayerController.canBeControlled && FPH_ControlManager.isScreenLocked);
    }

    [Fact]
    public void PickupOnAnotherLevelSkipsSuccessAndOnlyThePlayersFirstTouchCounts()
    {
        PlayerPrefs.SetInt(GameConstants.keyForLevel, 1);
        LevelScene scene = new LevelScene();
        Host.RunFrame(0.5f);

        // The enemy's collider is not the player's, so this touch picks nothing up.
        scene.key.gameObject.SendMessage("OnTriggerEnter", scene.gamePlay._Emeny.AddComponent<BoxCollider>());
        Assert.False(scene.key.ItemPicked);
        scene.key.gameObject.SendMessage("OnTriggerEnter", scene.player);
        Assert.True(scene.levelManager.levels[1].GetComponent<Level_2>().IsKeyPicked);
        Assert.False(scene.gamePlay._Emeny.activeInHierarchy);
        Assert.True(FPH_PlayerController.canBeControlled);
        scene.gamePlay._Emeny.SetActive(true);
        // A second touch by the player is ignored, so the re-shown enemy stays active.
        scene.key.gameObject.SendMessage("OnTriggerEnter", scene.player);
        Assert.True(scene.gamePlay._Emeny.activeInHierarchy);
        // On Level2 the player keeps control, and 3 s later there is still no success dialog and
        // no unlock.
        RunFrames(6, 0.5f);
        Assert.False(scene.gamePlay._SuccessDialouge.activeInHierarchy);
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.keyForUnlockedLevels));
    }
}
