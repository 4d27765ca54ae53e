using UnityEngine;

public class EmnyMapMarker : MonoBehaviour {

    public MapMarker _MapMarker;


    /// <summary>
    /// Marker activity follows this object's enabled state, both on and off.
    /// </summary>
    private void OnEnable()
    {
        _MapMarker.isActive = true;
    }
    private void OnDisable()
    {
        _MapMarker.isActive = false;
    }
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
