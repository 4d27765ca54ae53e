/*
 * Marks the game as paused on the GamePlayManager for as long as this object is enabled, and
 * clears the flag when it is disabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GamePauseOnActive : MonoBehaviour {

    public GamePlayManager _GPM;
    

    void OnEnable()
    {
        print("On Enable GameIsPaused");
        _GPM.GameIsPased = true;
    }
	void Start ()
    {
        
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnDisable()
    {
        print("On Disable GameIsPaused");
        _GPM.GameIsPased = false;
    }

}
