/*
 * Shows the letter object and records it as found; EnableController restores player control and
 * the screen lock.
 */
using UnityEngine;

public class Show_Letter : MonoBehaviour {

    public GameObject _Letter;
    public bool _LetterFound;

    public void ShowText()
    {
        _Letter.SetActive(true);
        _LetterFound = true;
    }

    public void EnableController()
    {
        FPH_PlayerController.canBeControlled = true;
        FPH_ControlManager.isScreenLocked = true;
    }
}
