/*
 * Declares three waypoint kinds, each pinned to an explicit integer value.
 */
using UnityEngine;

public enum WayPointType
{
    Default = 0,
    stay = 1,
    openDoor = 2,
}
