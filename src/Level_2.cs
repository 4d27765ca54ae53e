/// <summary>
/// Level 2. PickUpManager sets IsKeyPicked when the door key is picked up.
/// </summary>
public class Level_2 : Level {

    public bool IsKeyPicked;
}
