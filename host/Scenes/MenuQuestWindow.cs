public static partial class Scenes
{
    /// <summary>
    /// Gives the menu's daily quest dialog a TakeDailyQuestWindow and its parts.
    /// </summary>
    static partial void NewQuestWindow(AlertDialog window)
    {
        RewardWindow<TakeDailyQuestWindow>(window);
    }
}
