// Stand-ins for the third-party assets the game scripts use, which no registry serves: the
// first-person controller kit (FPH_*, FirstPersonHeadBob), Unity's Standard Assets
// (AICharacterControl) and the map-marker asset (MapMarker). Called members only.
using UnityEngine;
using UnityEngine.AI;

public class FPH_PlayerController : MonoBehaviour
{
    public static bool canBeControlled = true;
}

public class FPH_ControlManager : MonoBehaviour
{
    public static bool isScreenLocked;
}

public class FPH_DoorObject : MonoBehaviour
{
    public bool isOpen;

    public void E_OpenDoor()
    {
        isOpen = true;
    }
}

public class FPH_Player_MouseRotator : MonoBehaviour
{
}

public class FirstPersonHeadBob : MonoBehaviour
{
}

/// <summary>
/// A marker on the map; hide() takes it off the map.
/// </summary>
public class MapMarker : MonoBehaviour
{
    public bool isActive = true;

    public void hide()
    {
        isActive = false;
    }
}

namespace UnityStandardAssets.Characters.ThirdPerson
{
    [RequireComponent(typeof(NavMeshAgent))]
    public class AICharacterControl : MonoBehaviour
    {
        public Transform target;

        public void SetTarget(Transform target)
        {
            this.target = target;
        }

        public NavMeshAgent GetNavMeshAgent()
        {
            return GetComponent<NavMeshAgent>();
        }
    }
}
