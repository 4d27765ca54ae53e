/// <summary>
/// How a level ends; GamePlayManager.GameOver shows the matching dialog.
/// </summary>
public enum GameOverState
{
    Success,
    Fail
}
