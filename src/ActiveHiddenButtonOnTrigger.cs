/*
 * While a collider with the matching tag stays in this trigger and the player is not hidden, this
 * hands the hide spot and camera to the player's HidePlayer and shows the hide button. Any
 * collider leaving hides the button again.
 */
using UnityEngine;

public class ActiveHiddenButtonOnTrigger : MonoBehaviour {

	public GameObject _HiddenButton;
	public GameObject _UnHiddenButton; 
	public GameObject _HidePosition;
    public string _Tag;
	public GameObject _Player;
	private HidePlayer _HP;
	public Camera _Camera;




	// Use this for initialization
	void Start () {
		// Start must run before any trigger event, because both trigger handlers read _HP.
		_HP = _Player.GetComponent<HidePlayer>();
		   
	}

	// Update is called once per frame
	void Update () {
		 

	}
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == _Tag ) {
			
			if (!_HP._PIsHide) 
			{
				_HP._Position = _HidePosition;
				_HP._Cam = _Camera.gameObject;
			}

			if (_HiddenButton != null  && !_HP._PIsHide) 
			{
				_HiddenButton.SetActive (true);
			}


		}
	}
	void OnTriggerExit(Collider other)
	{
		if (_HiddenButton != null  && !_HP._PIsHide) 
		{
			_HiddenButton.SetActive (false);
		} 
	}

}
