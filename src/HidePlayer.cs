/*
 * Moves the player toward a hiding point while the hide flag is set, and back to where it started
 * while the unhide flag is set. Along the way it changes the capsule collider size, physics, head
 * bob and controller state. Update runs one MoveTowardsTarget step per frame for each set flag.
 * Arriving within one unit clears both flags, which ends the movement. The hide camera is switched
 * on during each hiding frame and off during each unhiding frame.
 */
using UnityEngine;

public class HidePlayer : MonoBehaviour {

	//Private Components
	CapsuleCollider _CC;
	FPH_PlayerController _FPH_PlayerController;
	static int m_String;

	//Public
	public float Speed = 1f;
	public GameObject _Position;
	public bool _HidePlayer;
	public bool _UnHidePlayer;
	public bool _PIsHide;
	public GameObject _Cam;

	[HideInInspector] public Vector3 PreviousPostion;


	void Update(){
		if (_HidePlayer) {
			// The point the player leaves to hide is kept from the first hiding step; unhiding
			// returns to it.
			if (!_PIsHide) {
				PreviousPostion = this.transform.position;
			}
			_PIsHide = true;
			// Each hiding frame first makes the body kinematic and turns off the collider and head
			// bob; on arrival the collider is re-enabled tiny (height 0.01, radius 0.1) with the
			// controller off.
			MoveTowardsTarget (_Position.transform.position,0.01f,0.1f,true,false,false,false,true);
			_Cam.SetActive (true);
		}

			
		if (_UnHidePlayer) {
			_PIsHide = false;
			// On arrival the controller is re-enabled and the collider gets height 2 and radius
			// 0.5; since _IsDisable is false, EnableComponentOnUnHide then turns the collider and
			// head bob back on.
			MoveTowardsTarget (PreviousPostion,2f,0.5f,false,true,false,false,false);
			_Cam.SetActive (false);
		}
			


	}

	void MoveTowardsTarget(Vector3 _Position, float _cap_H,float Cap_r,bool _Cap_e,bool _PlayerController,bool IsHide,bool UnHide,bool _IsDisable)
	{
		
		if (_IsDisable) {
			DisableComponentOnHide ();
		}

		// Each frame steps Speed * deltaTime along the unit direction; for example, Speed 1 at 60
		// fps moves about 0.017 units.
		if(Vector3.Distance( this.gameObject.transform.position,_Position) > 0.1f)
		{
			Vector3 direction = _Position - this.gameObject.transform.position;
			direction.Normalize();
			transform.Translate(direction.x * Speed * Time.deltaTime, direction.y * Speed * Time.deltaTime, direction.z * Speed * Time.deltaTime, Space.World);

			// The one-unit arrival radius is wider than the 0.1 stop distance, so the flags clear
			// and movement stops up to a unit short of the target.
			if (Vector3.Distance (transform.position, _Position) <= 1f) {
				
				print ("Hidden Position Found");
				SetIsHide (IsHide);
				SetUnHide (UnHide);
				this.gameObject.GetComponent<CapsuleCollider> ().enabled = _Cap_e;
				this.gameObject.GetComponent<CapsuleCollider> ().height = _cap_H;
				this.gameObject.GetComponent<CapsuleCollider> ().radius = Cap_r;
				this.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
				this.gameObject.GetComponent<FPH_PlayerController> ().enabled = _PlayerController;

				_Position = PreviousPostion;

				if (!_IsDisable) {
					EnableComponentOnUnHide ();
				}

			}

		}

	}

	void DisableComponentOnHide()
	{
		this.gameObject.GetComponent<Rigidbody> ().isKinematic = true;
		this.gameObject.GetComponent<CapsuleCollider> ().enabled = false;
		this.gameObject.GetComponent<FirstPersonHeadBob> ().enabled = false;
	}

	void EnableComponentOnUnHide()
	{
		this.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
		this.gameObject.GetComponent<CapsuleCollider> ().enabled = true;
		this.gameObject.GetComponent<FirstPersonHeadBob> ().enabled = true;
	}


	public void SetIsHide(bool _IsHide){
		_HidePlayer = _IsHide;
	}

	public void SetUnHide(bool _UnHidePlayer){
		this._UnHidePlayer = _UnHidePlayer;
	}

}
