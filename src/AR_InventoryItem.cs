using UnityEngine;

/// <summary>
/// Component with no behaviour: Start and Update have empty bodies.
/// </summary>
public class AR_InventoryItem : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

    }
}
