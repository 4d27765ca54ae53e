/*
 * Checks the player's scripts against the enemy and the level. The tests cover hiding in a
 * wardrobe and coming back, health falling below zero and being reset, being caught by the enemy,
 * and the heartbeat music reacting to the enemy's distance.
 */
using UnityStandardAssets.Characters.ThirdPerson;
using UnityEngine;
using Xunit;
using Z;

public class PlayerTests : SceneTest
{
    [Fact]
    public void PlayerHidesAtTheSpotAndUnhidesBackWhereHeLeft()
    {
        GameObject player = new GameObject("Player");
        player.SetActive(false);
        player.tag = "Player";
        HidePlayer hide = player.AddComponent<HidePlayer>();
        player.AddComponent<CapsuleCollider>();
        player.AddComponent<Rigidbody>();
        player.AddComponent<FPH_PlayerController>();
        player.AddComponent<FirstPersonHeadBob>();
        GameObject wardrobe = new GameObject("Wardrobe");
        wardrobe.SetActive(false);
        ActiveHiddenButtonOnTrigger trigger = wardrobe.AddComponent<ActiveHiddenButtonOnTrigger>();
        trigger._Tag = "Player";
        trigger._Player = player;
        trigger._HiddenButton = new GameObject("HideButton");
        trigger._HiddenButton.SetActive(false);
        trigger._HidePosition = new GameObject("HideSpot");
        trigger._HidePosition.transform.position = new Vector3(3, 0, 0);
        trigger._Camera = new GameObject("HideCamera").AddComponent<Camera>();
        trigger._Camera.gameObject.SetActive(false);
        player.SetActive(true);
        wardrobe.SetActive(true);
        // The player faces away from the hiding spot at (3,0,0) before hiding.
        player.transform.LookAt(new Vector3(0, 0, -1));
        Host.RunFrame(0.5f);

        // The stub has no physics, so the wardrobe's trigger is sent as a message with the
        // player's collider, whose object carries the tag _Tag expects.
        wardrobe.SendMessage("OnTriggerStay", player.GetComponent<CapsuleCollider>());
        Assert.True(trigger._HiddenButton.activeInHierarchy);
        Assert.Same(trigger._HidePosition, hide._Position);
        Assert.Same(trigger._Camera.gameObject, hide._Cam);

        // One frame after hiding starts, the body is kinematic and its collider is off. After
        // three more frames the player stands 1 unit from the spot, with his movement scripts off
        // and the hide camera on.
        hide.SetIsHide(true);
        Host.RunFrame(0.5f);
        Assert.True(player.GetComponent<Rigidbody>().isKinematic);
        Assert.False(player.GetComponent<CapsuleCollider>().enabled);
        RunFrames(3, 0.5f);
        Assert.Equal(1f, Vector3.Distance(player.transform.position, trigger._HidePosition.transform.position));
        Assert.False(player.GetComponent<FPH_PlayerController>().enabled || player.GetComponent<FirstPersonHeadBob>().enabled);
        Assert.True(trigger._Camera.gameObject.activeInHierarchy);

        // Unhiding takes four frames to move back toward the origin, where the player stood,
        // ending within 1 unit and restoring everything that hiding turned off.
        hide.SetUnHide(true);
        RunFrames(4, 0.5f);
        Assert.True(Vector3.Distance(player.transform.position, new Vector3(0, 0, 0)) <= 1f);
        Assert.False(hide._UnHidePlayer || player.GetComponent<Rigidbody>().isKinematic);
        Assert.True(player.GetComponent<CapsuleCollider>().enabled && player.GetComponent<FPH_PlayerController>().enabled && player.GetComponent<FirstPersonHeadBob>().enabled);
        Assert.False(trigger._Camera.gameObject.activeInHierarchy);
    }

    [Fact]
    public void HealthAtZeroFailsTheLevelAndResetRefillsAndResumes()
    {
        LevelScene scene = new LevelScene();
        GameObject player = new GameObject("PlayerHealth");
        player.SetActive(false);
        Health health = player.AddComponent<Health>();
        HealthManager manager = player.AddComponent<HealthManager>();
        manager._PlayerHealth = health;
        manager._GamePlayManager = scene.gamePlay;
        int changes = 0;
        health.HealthChangeEvent += () => changes++;
        player.SetActive(true);
        Host.RunFrame(0.5f);

        // Adding 4 and taking 4 back does not fail the level. The argument-less DecreaseHealth
        // then leaves -4, which fails it: the fail dialog shows and time stops.
        health.increaseHealth(4);
        health.DecreaseHealth(4);
        Assert.False(scene.gamePlay._FailDialouge.activeInHierarchy);
        health.DecreaseHealth();
        Assert.Equal(-4f, health.getHealth());
        Assert.True(scene.gamePlay._FailDialouge.activeInHierarchy);
        Assert.Equal(0f, Time.timeScale);

        // ResetHealth refills health to 1 and undoes the pause the failure caused.
        manager.ResetHealth();
        Assert.Equal(1f, health.getHealth());
        // Four change events: the increase, the two decreases and the reset.
        Assert.Equal(4, changes);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(scene.gamePlay._GameTime.timeEnabled);
    }

    [Fact]
    public void CaughtPlayerFacesTheEnemyHearsTheFailSoundOverQuietMusicAndFails()
    {
        LevelScene scene = new LevelScene();
        GameObject enemy = scene.gamePlay._Emeny;
        // The enemy is made inactive so Follow_Player's fields are all set before it wakes. It
        // stands 5 units ahead of the player, who is at the origin.
        enemy.SetActive(false);
        enemy.transform.position = new Vector3(0, 0, 5);
        enemy.AddComponent<AICharacterControl>();
        Follow_Player follow = enemy.AddComponent<Follow_Player>();
        follow._GPM = scene.gamePlay;
        follow._Player_transform = scene.player.transform;
        follow._MainCamera = new GameObject("MainCamera").AddComponent<Camera>();
        follow._FPH_Player_MouseRotator = new[] { scene.player.gameObject.AddComponent<FPH_Player_MouseRotator>() };
        follow._SoundWhenLevelFail = new AudioClip();
        IncreasePitchHeartbeat heartbeat = scene.player.gameObject.AddComponent<IncreasePitchHeartbeat>();
        heartbeat.GetComponent<PointToPointDistance>()._Target = enemy.transform;
        enemy.SetActive(true);
        Host.RunFrame(0.5f);

        follow.CatchPlayer(scene.player.gameObject);
        Assert.Same(scene.player.transform, enemy.GetComponent<AICharacterControl>().target);
        Assert.Equal(0.8f, follow.agent.speed);
        Assert.False(follow._FPH_Player_MouseRotator[0].enabled || heartbeat.enabled);
        Assert.Same(follow._SoundWhenLevelFail, Singleton<ZAudioManager>.Instance._SoundSource.clip);
        Assert.Equal(0.1f, Singleton<ZAudioManager>.Instance.Get_backgroundSource().volume);
        // The main camera sits at the origin, so facing the enemy at (0,0,5) gives the normalized
        // forward (0,0,1).
        Assert.Equal(new Vector3(0, 0, 1), follow._MainCamera.transform.forward);
        // The fail dialog waits 3 s: five 0.5 s frames give 2.5 s, and the sixth reaches 3.
        RunFrames(5, 0.5f);
        Assert.False(scene.gamePlay._FailDialouge.activeInHierarchy);
        Host.RunFrame(0.5f);
        Assert.True(scene.gamePlay._FailDialouge.activeInHierarchy);
    }

    [Fact]
    public void HeartbeatRisesWhileTheEnemyIsNearerThanTwenty()
    {
        LevelScene scene = new LevelScene();
        IncreasePitchHeartbeat heartbeat = scene.player.gameObject.AddComponent<IncreasePitchHeartbeat>();
        heartbeat.GetComponent<PointToPointDistance>()._Target = scene.gamePlay._Emeny.transform;
        // The enemy is 19 units from the player at the origin, nearer than 20, so within two
        // frames the music pitch rises to 1.7 and the volume goes from 0.5 to 1.
        scene.gamePlay._Emeny.transform.position = new Vector3(0, 0, 19);
        AudioSource music = Singleton<ZAudioManager>.Instance.Get_backgroundSource();
        music.volume = 0.5f;

        RunFrames(2, 0.5f);
        Assert.Equal(1.7f, music.pitch);
        Assert.Equal(1f, music.volume);
        // At exactly 20 the enemy no longer counts as near, and one frame sets the pitch back to 1
        // and the volume to 0.6.
        scene.gamePlay._Emeny.transform.position = new Vector3(0, 0, 20);
        Host.RunFrame(0.5f);
        Assert.Equal(1f, music.pitch);
        Assert.Equal(0.6f, music.volume);
    }
}
