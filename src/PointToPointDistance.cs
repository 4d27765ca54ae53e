/*
 * Each frame, measures the distance from this object to _Target and keeps IsNear true while it is
 * under 20 units.
 */
using UnityEngine;

public class PointToPointDistance : MonoBehaviour {

    public Transform _Target;
    float _Distance_var;
    public bool IsNear;
	// Use this for initialization
	void Start () {
	
        if(_Target == null)
        {
            Debug.Log("Target is not assigned in inspector");
        }

	}
	
	// Update is called once per frame
	void Update () {
        _Distance_var = Vector3.Distance(_Target.position, this.gameObject.transform.position);
        // The comparison is strict, so a distance of 19.9 gives true and exactly 20 gives false.
        if (_Distance_var < 20)
        {
            IsNear = true;
        }
        else
        {
            IsNear = false;
        }
	}
}
