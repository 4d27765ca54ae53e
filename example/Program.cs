// The host's part: builds a level scene in code from the game's classes, wired as a scene wires
// them (objects built inactive, fields set, then activated), runs frames and has the player walk
// into the first level's door key.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Z;

/// <summary>
/// The objects of a level scene; the saved level index picks the level that LevelManager shows.
/// </summary>
public class LevelScene
{
    /// <summary>
    /// gamePlay, levelManager, level3, player and key are kept for the host and the tests; every
    /// other object is reached only through the fields wired below.
    /// </summary>
    public GamePlayManager gamePlay;
    public LevelManager levelManager;
    public Level_3 level3;
    public Collider player;
    public PickupObject key;
    /// <summary>
    /// Objects made through Add, in the order they were made. The constructor activates exactly
    /// these at the end, so objects made by Hidden alone (the dialogs, the letter, the pick-up
    /// text) stay inactive until the game shows them.
    /// </summary>
    List<GameObject> built = new List<GameObject>();

    public LevelScene()
    {
        // Nothing holds a reference to the audio manager, because scripts find it through
        // Singleton.Instance. Its two sources therefore only need to be set here, before anything
        // plays.
        ZAudioManager audio = Add<ZAudioManager>("AudioManager");
        audio._BackgroundSource = audio.gameObject.AddComponent<AudioSource>();
        audio._SoundSource = audio.gameObject.AddComponent<AudioSource>();

        gamePlay = Add<GamePlayManager>("GamePlayManager");
        gamePlay._GameTime = Add<GameTime>("Timer");
        gamePlay._GameTime.timeText = gamePlay._GameTime.gameObject.AddComponent<Text>();
        gamePlay._GameTime._gamePlayManager = gamePlay;
        gamePlay._SuccessDialouge = Hidden("SuccessDialog");
        gamePlay._FailDialouge = Hidden("FailDialog");
        gamePlay._Emeny = Add<Transform>("Enemy").gameObject;

        levelManager = Add<LevelManager>("LevelManager");
        levelManager._GamePlayManager = gamePlay;
        levelManager.failDialouge = Hidden("LevelFailDialog");
        levelManager.SuccessDialouge = Hidden("LevelSuccessDialog");
        Level level1 = Add<Level>("Level1");
        Level_2 level2 = Add<Level_2>("Level2");
        level3 = Add<Level_3>("Level3");
        level3._Letter_L3 = Hidden("LetterL3");
        // The array position is the level index saved under keyForLevel: 0 is Level1, 1 is Level2
        // and 2 is Level3.
        levelManager.levels = new GameObject[] { level1.gameObject, level2.gameObject, level3.gameObject };

        PickUpManager pickUps = Add<PickUpManager>("PickUpManager");
        pickUps._levelManager = levelManager;
        pickUps._Level_2 = level2;
        pickUps._Level_3 = level3;

        player = Add<CapsuleCollider>("Player");

        key = Add<PickupObject>("DoorKey");
        key.gameObject.tag = "DoorKey";
        key.gameObject.AddComponent<BoxCollider>();
        key.gameObject.AddComponent<MeshRenderer>();
        key.transform.position = new Vector3(0, 0, 2);
        key._PickUpManager = pickUps;
        key._AudioClip = new AudioClip { name = "KeyPicked" };
        key._PickUpString = "You found the door key";
        key._TextPickUp = Hidden("PickUpText");
        key._TextPickUp.AddComponent<Text>();
        key._TextPickUp.AddComponent<Animation>();

        foreach (GameObject go in built)
        {
            go.SetActive(true);
        }
    }

    /// <summary>
    /// Creates an inactive object, records it for the final activation and returns the new
    /// component, so its fields can be set before it is activated.
    /// </summary>
    T Add<T>(string name) where T : Component, new()
    {
        GameObject go = Hidden(name);
        built.Add(go);
        return go.AddComponent<T>();
    }

    static GameObject Hidden(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }
}

public static class Program
{
    static void Main()
    {
        // Level index 0 shows Level1, where the door key ends the level in success. Unlocked
        // levels start at 0, so the last line shows the unlock.
        PlayerPrefs.SetInt(GameConstants.keyForLevel, 0);
        PlayerPrefs.SetInt(GameConstants.keyForUnlockedLevels, 0);
        LevelScene scene = new LevelScene();
        Host.RunFrame(0.5f);
        Console.WriteLine("Timer before the key: " + scene.gamePlay._GameTime.timeText.text);

        // The player starts at the origin, and Translate moves him along forward (0,0,1). The
        // steps put him at z 0.5, 1 and 1.5. At 1.5 the distance to the key at z 2 is 0.5, which
        // is no longer above 0.5, so the loop runs three frames.
        while (Vector3.Distance(scene.player.transform.position, scene.key.transform.position) > 0.5f)
        {
            scene.player.transform.Translate(0, 0, 0.5f);
            Host.RunFrame(0.5f);
        }
        // The stub colliders have no physics, so the touch is delivered as a message, with the
        // player's collider as its argument.
        scene.key.gameObject.SendMessage("OnTriggerEnter", scene.player);
        // Six frames of 0.5 s give 3 s. That is more than the two seconds after which PickupTests
        // sees the success dialog.
        for (int i = 0; i < 6; i++)
        {
            Host.RunFrame(0.5f);
        }

        Console.WriteLine("Timer after the key: " + scene.gamePlay._GameTime.timeText.text);
        Console.WriteLine("Pick-up text: " + scene.key._PickUpText.text);
        Console.WriteLine("Success dialog shown: " + scene.gamePlay._SuccessDialouge.activeInHierarchy);
        Console.WriteLine("Unlocked levels: " + PlayerPrefs.GetInt(GameConstants.keyForUnlockedLevels));
    }
}
