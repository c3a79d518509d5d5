/*
 * Builds the PlayerMenu and BattleScene scenes from static data. PlayerMenu gets one achievement
 * element per entry of StaticData.AchieveStore, all sharing a single detail window, plus the cat
 * collection and a free coins button; BattleScene gets only the cat collection. Collection makes
 * one element per entry of StaticData.CatParams, named by the cat's id. Slider makes the
 * filled-image progress bars of the achievement elements and the detail window.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The player menu: the achievement panel with its detail window, the cat collection and the free-coins button.
    /// </summary>
    private static void PlayerMenu()
    {
        Build.Add<GameAnalyticsManager>(Build.Obj("GameAnalyticsManager"));
        var controller = Build.Add<PlayerMenuController>(Build.Obj("PlayerMenuController"));

        // The detail window sits at the root and starts inactive; its Dialog's Hide is the close
        // button's handler.
        var detailObject = Build.Obj("achieveDetailWindow", null, false);
        var detailDialog = detailObject.AddComponent<Dialog>();
        var detail = Build.Add<AchieveDetailWindow>(detailObject,
            "achNameText", Build.Text("achNameText", detailObject.transform),
            "achImage", Picture("achImage", detailObject.transform),
            "achProgress", Slider("achProgress", detailObject.transform),
            "achDescrText", Build.Text("achDescrText", detailObject.transform),
            "progressText", Build.Text("progressText", detailObject.transform));
        Build.Button("achieveDetailWindowClose", detailObject.transform, detailDialog.Hide);

        var panel = Build.Obj("AchivePanel");
        // One element per achievement, named by id, so id 7 gives playerAchievs7; ToArray builds
        // them all here and once, rather than whenever the lazy Select is enumerated.
        var elements = StaticData.AchieveStore.Select(achieve =>
        {
            var element = Build.Obj("playerAchievs" + achieve.id, panel.transform);
            element.AddComponent<Button>();
            return Build.Add<AchievementElement>(element, "achieveId", achieve.id,
                "achImage", Picture("achImage", element.transform),
                "achNameText", Build.Text("achNameText", element.transform),
                "achProgress", Slider("achProgress", element.transform),
                "detailWindow", detail);
        }).ToArray();
        // AchivePanel is added after all its elements exist.
        Build.Add<AchivePanel>(panel, "playerAchievs", elements);

        Collection(CollectionType.MY_CATS);

        var freeCoins = Build.Obj("FreeCoinsPlayerUI");
        var freeMoneyButton = Build.Button("OnWatchVideoButtonClick", freeCoins.transform, controller.OnWatchVideoButtonClick);
        freeMoneyButton.gameObject.AddComponent<Image>();
        Build.Add<FreeCoinsPlayerUI>(freeCoins, "freeMoneyButton", freeMoneyButton.gameObject.AddComponent<FreeMoneyButton>(),
            "freeCoinsText", Build.Text("freeCoinsText", freeMoneyButton.transform));
    }

    /// <summary>The battle: the player's cats to choose from, with their strength.</summary>
    private static void BattleScene()
    {
        Collection(CollectionType.BATTLE);
    }

    /// <summary>An element for each cat, shown by CatCollection as TYPE asks.</summary>
    private static void Collection(CollectionType type)
    {
        var collection = Build.Obj("catCollection");
        foreach (var cat in StaticData.CatParams)
        {
            // Named by cat id, so cat 3 becomes catCollectionElement3.
            var element = Build.Obj("catCollectionElement" + cat.id, collection.transform);
            element.AddComponent<Image>();
            element.AddComponent<Button>();
            var catName = Build.Text("catName", element.transform);
            catName.gameObject.AddComponent<ColoredSwitchText>();
            Build.Add<CatCollectionElement>(element, "catID", cat.id, "catName", catName, "catsCount", Build.Text("catsCount", element.transform));
        }
        // Added once every element exists; the type decides how CatCollection shows them.
        Build.Add<CatCollection>(collection, "collectionType", type);
    }

    /// <summary>A progress bar: an image filled from 0 to 1.</summary>
    private static ImageSlider Slider(string name, Transform parent)
    {
        var go = Build.Obj(name, parent);
        var fill = go.AddComponent<Image>();
        // Filled, so the console prints the bar's fill percentage.
        fill.type = Image.Type.Filled;
        return Build.Add<ImageSlider>(go, "fillImage", fill);
    }
}
