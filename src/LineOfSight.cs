using UnityEngine;

/// <summary>
/// The enemy's sight trigger. A door entering it is kept for OpenDoor, which clears DoorFounded
/// once it has opened the door.
/// </summary>
public class LineOfSight : MonoBehaviour {

    public bool DoorFounded;
    FPH_DoorObject _Door;

    void OnTriggerEnter(Collider other)
    {
        FPH_DoorObject door = other.GetComponent<FPH_DoorObject>();
        if (door != null)
        {
            _Door = door;
            DoorFounded = true;
        }
    }

    public FPH_DoorObject GetDoorRef()
    {
        return _Door;
    }
}
