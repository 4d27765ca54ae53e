/*
 * Lets the player collect this object once. Start caches the Text on _TextPickUp and hides it.
 * When a collider named _PlayerTag enters the trigger, the object's tag goes to PickUpManager and
 * its clip plays through ZAudioManager. A coroutine then shows the popup text and hides the mesh,
 * and after 2 seconds it hides the text and deactivates this object.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Z;
using UnityEngine.UI;

public class PickupObject : MonoBehaviour
{

    public PickUpManager _PickUpManager;
    public AudioClip _AudioClip;

    [HideInInspector]
    public Text _PickUpText;
    public String _PickUpString;
    public Boolean ItemPicked = false;
    public GameObject _TextPickUp;


    public string _PlayerTag = "Player";
    public string _PopUpAnim = "PopupText";
    // Use this for initialization
    void Start()
    {  
        InitPickUpText();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // This compares the collider's GameObject name, not its tag, with _PlayerTag.
        if (other.name == _PlayerTag)
    {
                Debug.Log("PickUp Collided with -> " + other.name);
                if (ItemPicked == false)
                {
                    _PickUpManager.PickupObjects(this.gameObject.tag);
                    Singleton<ZAudioManager>.Instance.PlaySound(_AudioClip);
                    AnimatePickUpObjects();
                    // This is set only after the manager call, so later entries just log and do
                    // nothing else.
                    ItemPicked = true;

                }
                else
                {
                    print("Item is Picked sir!!!");
                }



            }
    }

    private void InitPickUpText()
    {
        _PickUpText = _TextPickUp.GetComponent<Text>();
        _TextPickUp.SetActive(false);

    }

    private void AnimatePickUpObjects()
    {
        _PickUpText.text = _PickUpString;
        StartCoroutine(TimeDelay_Deactive_PickUpText(2f));
    }



    IEnumerator TimeDelay_Deactive_PickUpText(float _time)
    {

        _PickUpText.gameObject.SetActive(true);

        // The text object needs an Animation component holding a clip named by _PopUpAnim.
        Animation anim = _PickUpText.GetComponent<Animation>();
        anim.CrossFade(_PopUpAnim);
      
        if (this.gameObject.GetComponent<MeshRenderer>())
        {
            this.gameObject.GetComponent<MeshRenderer>().enabled = false;
        }
        yield return new WaitForSeconds(_time);


          _PickUpText.gameObject.SetActive(false);
          this.gameObject.SetActive(false);
          
    }





}
