/// <summary>
/// Holds the PlayerPrefs key under which the Brains count is stored.
/// </summary>
public static class StringKeys
{
    public const string Key_Brains = "Brains";
}
