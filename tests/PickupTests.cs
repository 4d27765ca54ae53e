using UnityEngine;
using Xunit;
using Z;

public class PickupTests : SceneTest
{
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
}
