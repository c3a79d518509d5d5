/*
 * Builds the map's achievement and daily quest windows. Each is an AlertDialog under ui, and
 * RewardWindow adds a window component of type T, filled with child objects for its image, name,
 * info, reward image and reward count.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>The map's achievement and daily quest windows: each an AlertDialog with the window's parts.</summary>
    static partial void MapWindows(Transform ui, GeneralUIController general, Map.MapViewController view)
    {
        Build.Set(general, "completeAchieveDialog", RewardWindow<TakeAchieveWindow>(Build.Dialog<AlertDialog>("completeAchieveDialog", ui, "achieve_detail_title")));
        Build.Set(general, "completeQuestDialog", RewardWindow<CompleteDailyQuestWindow>(Build.Dialog<AlertDialog>("completeQuestDialog", ui, null, "quest_get_reward")));
        Build.Set(general, "getNewQuestWindow", RewardWindow<TakeDailyQuestWindow>(Build.Dialog<AlertDialog>("getNewQuestWindow", ui, "daily_quest_title")));
        var achieveView = Build.Dialog<AlertDialog>("achieveView", ui, "achieve_detail_title");
        // The achieveView dialog serves twice: its TakeAchieveWindow is the view's achieveWindow,
        // and the dialog itself is its achieveView.
        Build.Set(view, "achieveWindow", RewardWindow<TakeAchieveWindow>(achieveView));
        Build.Set(view, "achieveView", achieveView);
    }

    /// <summary>An achievement or daily quest window's parts on its dialog (the map's and the menu's).</summary>
    private static T RewardWindow<T>(AlertDialog dialog) where T : RewardWindow
    {
        var window = dialog.transform;
        return Build.Add<T>(dialog.gameObject,
            "image", Picture("image", window),
            "nameText", Build.Text("nameText", window),
            "infoText", Build.Text("infoText", window),
            "rewardImage", Picture("rewardImage", window),
            "rewardCountText", Build.Text("rewardCountText", window));
    }

    /// <summary>
    /// A plain Image, not Filled, so the console never prints it on its own.
    /// </summary>
    private static Image Picture(string name, Transform parent)
    {
        return Build.Obj(name, parent).AddComponent<Image>();
    }
}
