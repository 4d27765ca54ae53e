/*
 * Hides this object once its book is taken, and switches the shared player-control and screen-lock
 * flags off in ObtainObj and back on in EnableController.
 */
using UnityEngine;

public class OnBookFound : MonoBehaviour
{
    public bool bookFound;

    void Start ()
    {
        
    }
    
    void Update ()
    {
        
    }
    

    public void ObtainObj()
    {
        bookFound = true;
        FPH_PlayerController.canBeControlled = false;
        FPH_ControlManager.isScreenLocked = false;
        // The GameObject stays active; only its mesh and collider are turned off.
        gameObject.GetComponent<MeshRenderer>().enabled = false;
        gameObject.GetComponent<BoxCollider>().enabled = false;
    }

    public void EnableController()
    {
        FPH_PlayerController.canBeControlled = true;
        FPH_ControlManager.isScreenLocked = true;
    }
}
