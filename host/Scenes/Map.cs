/*
 * Builds the Map scene in code. Build.Obj makes named objects, and a false argument leaves one
 * inactive. Build.Add attaches a component and fills its fields from name and value pairs, and
 * Build.Set fills one field of a component already made. Buttons are named after the handler they
 * call, which is the name the console's click command takes. The camera, click controller and
 * generator sit under map and the UI under the MapViewController object; both go to
 * CameraSceneController as the map objects, beside the game objects MapGame collects, while
 * dialogs sit under the GeneralUIController object.
 */
using System.Collections.Generic;
using Map;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The map: the world with its player, the map camera looking down on the XZ plane (screen x = world x,
    /// screen y = world z), taps and walking, the items of the player's tile, the player UI and the dialogs.
    /// </summary>
    private static void Map()
    {
        Build.Add<GameAnalyticsManager>(Build.Obj("GameAnalyticsManager"));

        // kept across scene loads with its player, who appears when first activated
        var world = Build.Obj("World");
        var player = Build.Add<AnimatedPlayer>(Build.Obj("player", world.transform, false));
        Build.Add<World>(world);

        var map = Build.Obj("map");
        var cameraObject = Build.Obj("mapCamera", map.transform);
        // 100 units above the origin and turned 90 degrees about X, the camera looks straight down
        // on the XZ plane.
        cameraObject.transform.position = new Vector3(0, 100, 0);
        cameraObject.transform.rotation = Quaternion.Euler(90, 0, 0);
        // orthographicSize is half the view height, so the map shows 160 units of world z from
        // bottom to top.
        var mapCamera = Build.Add<Camera>(cameraObject, "orthographicSize", 80f);
        // The camera object also carries PlayerCamera, which gets the player's transform to
        // follow.
        var playerCam = Build.Add<PlayerCamera>(cameraObject, "tracker", player.transform);
        // ClickController is given this same map camera, the one for which screen x and y map to
        // world x and z.
        var click = Build.Add<ClickController>(Build.Obj("ClickController", map.transform), "mapCamera", mapCamera);
        Build.Add<ObjectGenerator>(Build.Obj("ObjectGenerator", map.transform));

        var viewObject = Build.Obj("MapViewController");
        // The view's object is also the parent of all the map UI below, so whatever is done to it
        // as one of the map objects affects the whole UI.
        var view = viewObject.AddComponent<MapViewController>();
        var ui = viewObject.transform;
        var levelView = Build.Obj("playerLevelView", ui);
        var energyBar = Build.Obj("energyBar", ui);
        // Starts inactive, like the two timers, so it shows only once something turns it on.
        var notifyText = Build.Text("notifyText", ui, null, false);
        // Like every Build.Button here, it is named after its handler: click
        // OnCreateLureButtonClick calls view.OnCreateLureButtonClick.
        var lureButton = Build.Button("OnCreateLureButtonClick", ui, view.OnCreateLureButtonClick);
        var pvpButton = Build.Button("OnPvPButtonClick", ui, view.OnPvPButtonClick);
        var lureTimer = Build.Text("lureTimer", ui, null, false);
        var pvpTimer = Build.Text("pvpTimer", ui, null, false);
        var loadingDialog = Build.Obj("loadingDialog", ui, false);
        Build.Button("BackButtonClick", ui, view.BackButtonClick);
        Build.Set(view, "playerLevelText", Build.Text("playerLevelText", ui));
        // The level bar is a filled Image, so the console prints it with its fill percentage.
        Build.Set(view, "playerLevelView", Build.Add<ImageSlider>(levelView, "fillImage", Build.Add<Image>(levelView, "type", Image.Type.Filled)));
        Build.Set(view, "playerMoneyText", Build.Text("playerMoneyText", ui));
        Build.Set(view, "notifyText", Build.Add<FadeText>(notifyText.gameObject, "text", notifyText));
        Build.Set(view, "playerMenuButton", Build.Button("PlayerMenuButtonClick", ui, view.PlayerMenuButtonClick).gameObject);
        // The lure and PvP counters write into their buttons' own Text, the text Describe shows
        // for those buttons.
        Build.Set(view, "createLureButton", Build.Add<CounterButton>(lureButton.gameObject, "counterText", lureButton.GetComponent<Text>()));
        Build.Set(view, "pvpActivateButton", Build.Add<CounterButton>(pvpButton.gameObject, "counterText", pvpButton.GetComponent<Text>()));
        Build.Set(view, "lureTimer", Build.Add<BaseTimer>(lureTimer.gameObject, "timerText", lureTimer));
        Build.Set(view, "pvpTimer", Build.Add<PvPTimer>(pvpTimer.gameObject, "timerText", pvpTimer));
        Build.Set(view, "dialogPanel", Build.Obj("dialogPanel", ui, false));
        // The loading dialog starts hidden, with its title from the key loading.
        Build.Set(view, "loadingDialog", Build.Add<Dialog>(loadingDialog, "titleText", Build.Text("loadingDialogTitle", loadingDialog.transform, "loading")));

        var generalObject = Build.Obj("GeneralUIController");
        var general = generalObject.AddComponent<GeneralUIController>();
        var windows = generalObject.transform;
        var sexWindow = Build.Dialog<AlertDialog>("playerSexWindow", windows, "choose_player", "choose", false);
        var nameField = Build.Obj("playerNameField", sexWindow.transform);
        var sexGroup = Build.Obj("sexChooseButtonGroup", sexWindow.transform);
        // in PlayerSex order after NONE: MapViewController keeps the choice as a PlayerSex
        Build.Set(view, "sexChooseButtonGroup", Build.Add<ButtonHighlightGroup>(sexGroup, "buttons",
            new[] { Build.Button("SelectMale", sexGroup.transform, null), Build.Button("SelectFemale", sexGroup.transform, null) }));
        // Made before the others because NoEnergyWindow needs its buttons before the dialog is
        // handed to GeneralUIController below.
        var energyDialog = Build.Dialog<AlertDialog>("addEnergyDialog", windows, "no_energy", null, false);
        var usePotion = Build.Button("UsePotionButtonClick", energyDialog.transform, null);
        Build.Add<NoEnergyWindow>(energyDialog.gameObject, "energyCountText", Build.Text("energyCountText", energyDialog.transform),
            "usePotionButton", usePotion, "usePotionText", usePotion.GetComponent<Text>(),
            "watchVideoForEnergyButton", Build.Button("WatchVideoButtonClick", energyDialog.transform, null, "energy_video"));
        Build.Set(general, "generalUIPanel", Build.Obj("generalUIPanel", windows, false));
        Build.Set(general, "tutorialInfoWindow", Build.Dialog<AlertDialog>("tutorialInfoWindow", windows, null, null, false));
        Build.Set(general, "tutorialEndedWindow", Build.Dialog<AlertDialog>("tutorialEndedWindow", windows, "fin_tutorial", null, false));
        Build.Set(general, "addLureDialog", Build.Dialog<AlertDialog>("addLureDialog", windows, "lure_add_text"));
        Build.Set(general, "pvpAddCountWindow", Build.Dialog<AlertDialog>("pvpAddCountWindow", windows, "pvp_add_text", "energy_video"));
        Build.Set(general, "addEnergyDialog", energyDialog);
        Build.Set(general, "playerSexWindow", sexWindow);
        Build.Set(general, "playerNameField", Build.Add<InputField>(nameField));
        Build.Set(general, "playerNameFieldText", Build.Text("playerNameFieldText", nameField.transform));
        Build.Set(general, "alreadyUsedNameLabel", Build.Text("alreadyUsedNameLabel", sexWindow.transform, "name_check_error", false).gameObject);
        // Adds the achievement and quest windows under the same parent, filling fields of both
        // controllers.
        MapWindows(windows, general, view);

        // Energy has 100 as its default value and is shown on a filled Image bar.
        Build.Add<EnergyController>(Build.Obj("EnergyController"), "defaultValue", 100,
            "energyBar", Build.Add<EnergyBar>(energyBar, "fillImage", Build.Add<Image>(energyBar, "type", Image.Type.Filled)));
        // The tutorial gets the map's ClickController.
        Build.Add<TutorialManager>(Build.Obj("TutorialManager"), "clickController", click);
        Build.Add<MapController>(Build.Obj("MapController"), "player", player, "playerCam", playerCam);

        var game = Build.Obj("game");
        var gameObjects = new List<GameObject>();
        Camera gameCamera = null;
        // MapGame fills gameObjects and sets gameCamera, so it must run before
        // CameraSceneController is given them.
        MapGame(game.transform, gameObjects, ref gameCamera);
        // CameraSceneController gets both object sets and both cameras: map and its UI on one
        // side, the catch game on the other.
        Build.Add<CameraSceneController>(Build.Obj("CameraSceneController"), "mapObjects", new List<GameObject> { map, viewObject },
            "gameObjects", gameObjects, "mapCamera", mapCamera, "gameCamera", gameCamera);
    }

    /// <summary>
    /// The catch game's objects (host/Scenes/MapGame.cs): GameController, ThrowController, BallSwitchController,
    /// Game.GameViewController, ObjectCatchController... built under root; the objects CameraSceneController
    /// shows in GAME_VIEW are added to gameObjects, and gameCamera is the game's camera.
    /// </summary>
    static partial void MapGame(Transform root, List<GameObject> gameObjects, ref Camera gameCamera);

    /// <summary>
    /// The achievement and daily quest windows of the map (host/Scenes/MapWindows.cs), built under ui:
    /// GeneralUIController's completeAchieveDialog, completeQuestDialog and getNewQuestWindow, and
    /// MapViewController's achieveWindow and achieveView.
    /// </summary>
    static partial void MapWindows(Transform ui, GeneralUIController general, Map.MapViewController view);
}
