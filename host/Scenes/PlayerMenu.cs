using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The first commit's player-menu parts: the achievement panel with its detail window, the cat
    /// collection and the free-coins button (the player menu's own controller is not part of this project).
    /// </summary>
    private static void PlayerMenu()
    {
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
        Build.Add<AchivePanel>(panel, "playerAchievs", elements);

        var collection = Build.Obj("catCollection");
        foreach (var cat in StaticData.CatParams)
        {
            var element = Build.Obj("catCollectionElement" + cat.id, collection.transform);
            element.AddComponent<Image>();
            element.AddComponent<Button>();
            var catName = Build.Text("catName", element.transform);
            catName.gameObject.AddComponent<ColoredSwitchText>();
            Build.Add<CatCollectionElement>(element, "catID", cat.id, "catName", catName, "catsCount", Build.Text("catsCount", element.transform));
        }
        collection.AddComponent<CatCollection>();

        var freeCoins = Build.Obj("FreeCoinsPlayerUI");
        var freeMoneyButton = Build.Button("freeMoneyButton", freeCoins.transform, null);
        freeMoneyButton.gameObject.AddComponent<Image>();
        Build.Add<FreeCoinsPlayerUI>(freeCoins, "freeMoneyButton", freeMoneyButton.gameObject.AddComponent<FreeMoneyButton>(),
            "freeCoinsText", Build.Text("freeCoinsText", freeMoneyButton.transform));
    }

    /// <summary>A progress bar: an image filled from 0 to 1.</summary>
    private static ImageSlider Slider(string name, Transform parent)
    {
        var go = Build.Obj(name, parent);
        var fill = go.AddComponent<Image>();
        fill.type = Image.Type.Filled;
        return Build.Add<ImageSlider>(go, "fillImage", fill);
    }
}

/// <summary>
/// What the player menu does as it opens: it tells FreeCoinsController that its free-coins button is shown,
/// and sets up its collection's elements for the player's cats; a click on a caught cat selects it, and the
/// callback says which.
/// </summary>
public class CatCollection : MonoBehaviour
{
    void Start()
    {
        Menu.FreeCoinsController.GetInstance().State = GameState.PLAYER_MENU;
        foreach (Transform child in transform)
        {
            var element = child.GetComponent<CatCollectionElement>();
            element.Init(element.catID, () => Debug.Log("selected cat " + StaticData.gameInfo.currentSelectedCatId), CollectionType.MY_CATS);
            element.Show();
        }
    }
}
