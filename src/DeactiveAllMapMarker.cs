/*
 * On each enable, this hides every listed map marker and disables its component, logging how many
 * markers there are.
 */
using UnityEngine;

public class DeactiveAllMapMarker : MonoBehaviour {

   public MapMarker[] _MapMarker;

    private void OnEnable()
    {
        Debug.Log("DeactiveAllMapMarker Awake called " + _MapMarker.Length);
        for (int _i = 0; _i < _MapMarker.Length; _i++)
        {
             _MapMarker[_i].hide();
            _MapMarker[_i].enabled = false;
        }
    }
    // Update is called once per frame
    void Update () {
		
	}
}
