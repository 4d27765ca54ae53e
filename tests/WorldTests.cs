/*
 * Tests game components by stepping the host's frame loop on the fresh scene that SceneTest sets
 * up. Each test builds its GameObjects while they are inactive, attaches components and wires
 * their fields, and only then activates them, so the components' enable-time code sees the wiring.
 * The tests then check state after Host.RunFrame steps. They cover an enemy opening a door it
 * sights, environment states driven by a static event and the saved level, map marker visibility,
 * and typewriter text that switches on an object when it ends.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : SceneTest
{
    [Fact]
    public void EnemyOpensADoorThatEntersItsSight()
    {
        GameObject enemy = new GameObject("Enemy");
        // Keeping the enemy inactive lets the sight reference be assigned before either component
        // is enabled.
        enemy.SetActive(false);
        LineOfSight sight = enemy.AddComponent<LineOfSight>();
        enemy.AddComponent<OpenDoor>()._LineOfSight = sight;
        GameObject door = new GameObject("Door");
        FPH_DoorObject doorObject = door.AddComponent<FPH_DoorObject>();
        enemy.SetActive(true);

        // A collider on an object with no FPH_DoorObject must leave DoorFounded false; the
        // half-second frame gives any update-time reaction a chance to run first.
        enemy.SendMessage("OnTriggerEnter", new GameObject("Wall").AddComponent<BoxCollider>());
        Host.RunFrame(0.5f);
        Assert.False(sight.DoorFounded);
        enemy.SendMessage("OnTriggerEnter", door.AddComponent<BoxCollider>());
        Host.RunFrame(0.5f);
        // One frame after the door's collider enters, the door is open and the test expects
        // DoorFounded to be false again.
        Assert.True(doorObject.isOpen);
        Assert.False(sight.DoorFounded);
    }

    [Fact]
    public void EnvironmentSetsLightSkyAndFogFromTheStateAndTheSavedLevel()
    {
        GameObject go = new GameObject("Environment");
        go.SetActive(false);
        Environment environment = go.AddComponent<Environment>();
        environment.mainLight = new GameObject("Light");
        environment.skydome = new GameObject("SkyDome");
        go.SetActive(true);
        Environment.EnvironmentStates raised = Environment.EnvironmentStates.sunny;
        // The handler records the last state raised. It starts at sunny, so the later sunnyFoggy
        // check shows that a raise happened. It is removed below because the event is static and
        // would outlive this test.
        Action<Environment.EnvironmentStates> onChange = state => raised = state;
        Environment.EnvoirnmentStateChangeEvent += onChange;
        Host.RunFrame(0.5f);
        Assert.True(environment.mainLight.activeInHierarchy && environment.skydome.activeInHierarchy && RenderSettings.fog);
        // SceneTest saved level 0, so the first frame is expected to pick sunnyFoggy, with light,
        // sky and fog all on.
        Assert.Equal(Environment.EnvironmentStates.sunnyFoggy, raised);

        environment.ChangeEnvironment(Environment.EnvironmentStates.night);
        Assert.False(environment.mainLight.activeInHierarchy || environment.skydome.activeInHierarchy || RenderSettings.fog);
        Assert.Equal(Environment.EnvironmentStates.night, raised);
        Environment.EnvoirnmentStateChangeEvent -= onChange;

        // CurrentEnvironment is static. Levels 5 and 15 both expect nightFoggy with the light off
        // and fog on, and level 0 goes back to sunnyFoggy.
        PlayerPrefs.SetInt(GameConstants.keyForLevel, 5);
        environment.SetEnvoinmentAccordingToLevel();
        Assert.Equal(Environment.EnvironmentStates.nightFoggy, Environment.CurrentEnvironment);
        Assert.False(environment.mainLight.activeInHierarchy);
        Assert.True(RenderSettings.fog);
        PlayerPrefs.SetInt(GameConstants.keyForLevel, 15);
        environment.SetEnvoinmentAccordingToLevel();
        Assert.Equal(Environment.EnvironmentStates.nightFoggy, Environment.CurrentEnvironment);
        PlayerPrefs.SetInt(GameConstants.keyForLevel, 0);
        environment.SetEnvoinmentAccordingToLevel();
        Assert.Equal(Environment.EnvironmentStates.sunnyFoggy, Environment.CurrentEnvironment);
    }

    [Fact]
    public void EnemyMarkerFollowsItsObjectAndAllMarkersCanBeHidden()
    {
        MapMarker enemyMarker = new GameObject("EnemyMarker").AddComponent<MapMarker>();
        MapMarker keyMarker = new GameObject("KeyMarker").AddComponent<MapMarker>();
        // Starting false shows that enabling EmnyMapMarker sets it true, and disabling the enemy
        // clears it.
        enemyMarker.isActive = false;
        GameObject enemy = new GameObject("Enemy");
        enemy.SetActive(false);
        enemy.AddComponent<EmnyMapMarker>()._MapMarker = enemyMarker;
        enemy.SetActive(true);
        Assert.True(enemyMarker.isActive);
        enemy.SetActive(false);
        Assert.False(enemyMarker.isActive);

        enemy.SetActive(true);
        GameObject map = new GameObject("Map");
        map.SetActive(false);
        // Activating the map must hide every listed marker and also disable each marker component.
        map.AddComponent<DeactiveAllMapMarker>()._MapMarker = new[] { enemyMarker, keyMarker };
        map.SetActive(true);
        Assert.False(enemyMarker.isActive || keyMarker.isActive || enemyMarker.enabled || keyMarker.enabled);
    }

    [Fact]
    public void TypewriterWritesACharacterEachTwentiethAndSwitchesTheObjectOnceAtTheEnd()
    {
        GameObject letter = new GameObject("Letter");
        letter.SetActive(false);
        ActiveGameObjectWhenTextEnd whenEnd = letter.AddComponent<ActiveGameObjectWhenTextEnd>();
        // The test relies on adding ActiveGameObjectWhenTextEnd having also added TypeWritingText
        // and a Text.
        TypeWritingText typing = letter.GetComponent<TypeWritingText>();
        typing._text = "abc";
        whenEnd._GameObject = new GameObject("Next");
        whenEnd._GameObject.SetActive(false);
        letter.SetActive(true);

        // At 0.05 s per frame, one character appears each frame: "a" after one frame, "abc" after
        // three.
        Host.RunFrame(0.05f);
        Assert.Equal("a", letter.GetComponent<Text>().text);
        RunFrames(2, 0.05f);
        Assert.Equal("abc", letter.GetComponent<Text>().text);
        Assert.True(typing._IstextEnd);
        // The next object switches on in the frame after the text ends; switching it off and
        // running one more frame checks that it is not switched on again.
        Host.RunFrame(0.05f);
        Assert.True(whenEnd._GameObject.activeInHierarchy);
        whenEnd._GameObject.SetActive(false);
        Host.RunFrame(0.05f);
        Assert.False(whenEnd._GameObject.activeInHierarchy);
    }
}
