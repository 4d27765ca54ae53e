using UnityEngine;

public class OpenDoor : MonoBehaviour {

    public LineOfSight _LineOfSight;
    FPH_DoorObject _Door;

    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
        if (_LineOfSight.DoorFounded)
        {
            _Door = _LineOfSight.GetDoorRef();
            _Door.E_OpenDoor();
            // Cleared after opening so each sighting opens the door once, not every frame.
            _LineOfSight.DoorFounded = false;
        }
    }
}
