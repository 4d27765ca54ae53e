/*
 * Switches the scene between day and night lighting, with or without fog, records the chosen state
 * in a static field and broadcasts it to static subscribers. Start applies the sunny foggy state.
 * SetEnvoinmentAccordingToLevel maps the saved level number to a state and passes it through
 * ChangeEnvironment, which is the single place where the visuals, the stored state and the event
 * are updated.
 */
using UnityEngine;
using System;

public class Environment : MonoBehaviour {

	public GameObject mainLight;
	public GameObject skydome;

	/// <summary>
	/// Static, so any script can read the last applied state without a reference; only
	/// ChangeEnvironment assigns it after startup.
	/// </summary>
	public static EnvironmentStates CurrentEnvironment =EnvironmentStates.sunnyFoggy;
	/// <summary>
	/// Static event: handlers receive every change from any Environment instance, along with the
	/// new state.
	/// </summary>
	public static event Action<EnvironmentStates>  EnvoirnmentStateChangeEvent;
	void Start () {
		ChangeEnvironment (EnvironmentStates.sunnyFoggy);
	} 
	public enum EnvironmentStates
	{
		sunny,night,sunnyFoggy,nightFoggy
	}

	/// <summary>
	/// Levels 1–4, 7 and 8 get sunny foggy, and 5, 6, 9 and 10 get night foggy. Any value outside
	/// 1–20, including 0 (the PlayerPrefs default when no level is saved), falls to sunny foggy.
	/// </summary>
	public void SetEnvoinmentAccordingToLevel(){
		int level = PlayerPrefs.GetInt (GameConstants.keyForLevel);
		switch(level){
			case 1:
				ChangeEnvironment(EnvironmentStates.sunnyFoggy);

				break;
			case 2:
				ChangeEnvironment(EnvironmentStates.sunnyFoggy);

				break;
			case 3:
				ChangeEnvironment(EnvironmentStates.sunnyFoggy);

				break;
			case 4:
				ChangeEnvironment(EnvironmentStates.sunnyFoggy);

				break;
			case 5:
				ChangeEnvironment(EnvironmentStates.nightFoggy);
				
				break;
			case 6:
				ChangeEnvironment(EnvironmentStates.nightFoggy);
				
				break;
			case 7:
				ChangeEnvironment(EnvironmentStates.sunnyFoggy);
				
				break;
			case 8:
				ChangeEnvironment(EnvironmentStates.sunnyFoggy);
				
				break;
			case 9:
				ChangeEnvironment(EnvironmentStates.nightFoggy);
				
				break;
			case 10:
				ChangeEnvironment(EnvironmentStates.nightFoggy);
				
				break;
			// Cases 11 to 20 do nothing, so the environment already applied stays and no event is
			// raised.
			case 11:
				break;
			case 12:
				break;
			case 13:
				break;
			case 14:
				break;
			case 15:
				break;
			case 16:
				break;
			case 17:
				break;
			case 18:
				break;
			case 19:
				break;
			case 20:
				break;
			default:
				ChangeEnvironment(EnvironmentStates.sunnyFoggy);
			
				break;
		}
	}


	/// <summary>
	/// Night and day both turn fog off, so FoggyEnvironment has to run after them for the foggy
	/// states to keep fog. The event fires after CurrentEnvironment is set, so handlers that read
	/// the field see the new value.
	/// </summary>
	public void ChangeEnvironment(EnvironmentStates env_state){
		switch(env_state){
		case EnvironmentStates.night:
			Night ();
			break;
		case EnvironmentStates.nightFoggy:
			Night ();
			FoggyEnvironment ();
			break;
		case  EnvironmentStates.sunny:
			day ();
			break;
		case EnvironmentStates.sunnyFoggy:
			day ();
			FoggyEnvironment ();
			break;
		default:
			break;
		}
		CurrentEnvironment = env_state;
		if (EnvoirnmentStateChangeEvent != null) {
			EnvoirnmentStateChangeEvent.Invoke(CurrentEnvironment);
		}
	}
	void  FoggyEnvironment(){

		RenderSettings.fog = true;
	}
	/// <summary>
	/// Hides both the main light and the skydome.
	/// </summary>
	void Night(){

		mainLight.SetActive (false);
		skydome.SetActive (false);
		RenderSettings.fog = false;
	}
	void day(){
		mainLight.SetActive (true);
		skydome.SetActive (true);
		RenderSettings.fog = false;
	}
	
}
