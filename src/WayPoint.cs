/*
 * Holds the data for one waypoint: a stay time and a WayPointType.
 */
using UnityEngine;


public class WayPoint : MonoBehaviour {
    public float m_StayTime;
    public WayPointType m_Type;
}
