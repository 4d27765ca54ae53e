/*
 * Declares an inventory type in the AR namespace. Its Awake, OnEnable, Start and OnDisbale methods
 * each write one log line naming themselves, and no method holds or changes any state.
 */
using AR;
using UnityEngine;


namespace AR
{  
    public class AR_InventoryManager
    {


        // Use this for initialization
        void Awake()
        {
            Debug.Log("Awake Called ");
        }

        void OnEnable()
        {
            Debug.Log("OnEnable Called ");
        }
        
        void Start()
        {
            Debug.Log("Start Called ");
        }

        // Update is called once per frame
        void Update()
        {

        }
        void OnDisbale()
        {
            Debug.Log("OnDisbale Called ");
        }


        public void StoreItem()
        {}
        public void DisplayItems()
        {}
        public void RemoveItem()
        {}
        public void UseItem()
        {}

    }

}
