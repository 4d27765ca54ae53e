/// <summary>
/// PlayerPrefs keys. keyForLevel holds the current level index, from 0; keyForUnlockedLevels the
/// count of unlocked levels.
/// </summary>
public class GameConstants {

    public const string keyForLevel = "level";
    public const string keyForUnlockedLevels = "unlockedLevels";
}
