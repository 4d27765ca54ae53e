using UnityEngine;

/// <summary>
/// Level 3. PickUpManager shows its letter when the level's paper is picked up.
/// </summary>
public class Level_3 : Level {

    public GameObject _Letter_L3;
}
