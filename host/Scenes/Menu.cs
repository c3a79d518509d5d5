/*
 * Builds the Menu scene: a MenuController, an analytics manager and FreeCoinsController, then a
 * MenuViewController whose object holds the menu panel, the settings panel and the menu's dialogs.
 * The menu panel starts active and the settings panel inactive; the ShowPanel button passes the
 * settings panel to the view. Components that belong on a button, such as SwitchButton and
 * FreeMoneyButton, are added to its object after the button is made. FreeCoinsMenuUI comes last,
 * once its button and text exist.
 */
using Menu;
using UnityEngine;
using UnityEngine.UI;
using Wazzapps;

public static partial class Scenes
{
    private static void Menu()
    {
        var menu = Build.Add<MenuController>(Build.Obj("MenuController"));
        Build.Add<GameAnalyticsManager>(Build.Obj("GameAnalyticsManager"));
        Build.Add<FreeCoinsController>(Build.Obj("FreeCoinsController"));

        var viewObject = Build.Obj("MenuViewController");
        var view = viewObject.AddComponent<MenuViewController>();
        var ui = viewObject.transform;

        var menuPanel = Build.Obj("menuPanel", ui);
        var settingsPanel = Build.Obj("settingsPanel", ui, false);
        Build.Button("OnPlayButttonClick", menuPanel.transform, view.OnPlayButttonClick, "play");
        Build.Button("OnMoreGamesButtonClick", menuPanel.transform, view.OnMoreGamesButtonClick, "more_games");
        Build.Button("OnCGO2ButtonClick", menuPanel.transform, view.OnCGO2ButtonClick);
        // The free coins button also gets an Image and a FreeMoneyButton; these and the text child
        // go to FreeCoinsMenuUI at the end.
        var freeCoinsButton = Build.Button("OnWatchVideoButtonClick", menuPanel.transform, view.OnWatchVideoButtonClick);
        freeCoinsButton.gameObject.AddComponent<Image>();
        var freeMoneyButton = freeCoinsButton.gameObject.AddComponent<FreeMoneyButton>();
        var freeCoinsText = Build.Text("menuFreeCoinsText", freeCoinsButton.transform);
        // Starts inactive; its WazzappsAdButton and Animator are added below, when the view's
        // fields are set.
        var wazzappsButton = Build.Button("OnWazzappsAdButtonClick", menuPanel.transform, view.OnWazzappsAdButtonClick, null, false);
        // A lambda, so the click passes settingsPanel to ShowPanel.
        Build.Button("ShowPanel", menuPanel.transform, () => view.ShowPanel(settingsPanel));
        Build.Button("OnCloseAppButtonClick", menuPanel.transform, view.OnCloseAppButtonClick);

        // Made without a handler: SwitchButton is built on this button's object, and its Switch
        // becomes the listener once it exists.
        var sound = Build.Button("Switch", settingsPanel.transform, null);
        var soundButton = Build.Add<SwitchButton>(sound.gameObject, "onState", Build.Obj("soundOn", sound.transform), "offState", Build.Obj("soundOff", sound.transform));
        sound.onClick.AddListener(soundButton.Switch);
        var turnOffAdButton = Build.Button("TurnOffAdButtonClick", settingsPanel.transform, view.TurnOffAdButtonClick, "ad");
        Build.Button("RestorePurchasesButtonClick", settingsPanel.transform, view.RestorePurchasesButtonClick, "restore");
        Build.Button("OnVkGroupButtonClick", settingsPanel.transform, view.OnVkGroupButtonClick);
        Build.Button("OnBackToMenuButtonClick", settingsPanel.transform, view.OnBackToMenuButtonClick);

        var tint = Build.Obj("tint", ui, false);
        var newDailyQuestWindow = Build.Dialog<AlertDialog>("newDailyQuestWindow", ui, null, "get_reward");
        // Gives the dialog its daily quest window parts before the view gets it.
        NewQuestWindow(newDailyQuestWindow);
        Build.Set(view, "menuPanel", menuPanel);
        Build.Set(view, "tint", tint);
        Build.Set(view, "newDailyQuestWindow", newDailyQuestWindow);
        var notConnectionWindow = Build.Dialog<AlertDialog>("notConnectionWindow", ui);
        // its Ok button (the first button in it) also asks the device for the Wi-Fi settings
        notConnectionWindow.gameObject.GetComponentInChildren<Button>().onClick.AddListener(menu.OpenConnectionSettings);
        Build.Set(view, "notConnectionWindow", notConnectionWindow);
        Build.Set(view, "notAdWindow", Build.Dialog<AlertDialog>("notAdWindow", ui, "watch_ad_fail"));
        Build.Set(view, "turnOffAdButton", turnOffAdButton.gameObject);
        Build.Set(view, "soundButton", soundButton);
        Build.Set(view, "freeCoinsWindow", Build.Dialog<AlertDialog>("freeCoinsWindow", ui, "show_ad"));
        Build.Set(view, "stockDialog", Build.Dialog<AlertDialog>("stockDialog", ui));
        Build.Set(view, "wazzapsAdButton", wazzappsButton.gameObject.AddComponent<WazzappsAdButton>());
        Build.Set(view, "wazzapsAdButtonAnim", wazzappsButton.gameObject.AddComponent<Animator>());

        Build.Add<FreeCoinsMenuUI>(Build.Obj("FreeCoinsMenuUI"), "menuFreeMoneyButton", freeMoneyButton, "menuFreeCoinsText", freeCoinsText);
    }

    /// <summary>The daily quest window's parts.</summary>
    static partial void NewQuestWindow(AlertDialog window);
}
