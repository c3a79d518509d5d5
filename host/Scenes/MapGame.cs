using System.Collections.Generic;
using Game;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The catch game in the Map scene. The game camera is orthographic (20 units high) with no rotation: screen x
    /// and y are world x and y, depth is z. The ball rests in the hand 10 units below the cat and 10 units before
    /// it, so a ball thrown along (x, y, y) of a swipe from the ball toward the cat meets the cat at its depth.
    /// GameController and BallSwitchController stay active (their Start wires the game at the scene's start);
    /// ThrowController, GameViewController and ObjectCatchController start active so that they wake, and are shown
    /// with the game's world and UI only in GAME_VIEW. The balls come before ObjectCatchController, and it before
    /// ThrowController, so that each frame a ball flies, then is checked against the cat, then is brought back.
    /// </summary>
    static partial void MapGame(Transform root, List<GameObject> gameObjects, ref Camera gameCamera)
    {
        var world = Build.Obj("gameWorld", root, false);
        var cameraObject = Build.Obj("gameCamera", world.transform);
        gameCamera = Build.Add<Camera>(cameraObject, "orthographicSize", 10f);
        var vrController = cameraObject.AddComponent<VRController>();
        var imageCamera = Build.Add<CameraPlane>(Build.Obj("imageCamera", world.transform));

        var hand = Build.Obj("hand", world.transform);
        hand.transform.localPosition = new Vector3(0f, -7f, 0f);
        var pull = new[] { Ball("woolBall", hand, BallType.WOOL), Ball("silverBall", hand, BallType.SILVER), Ball("goldBall", hand, BallType.GOLD) };

        var cat = Build.Obj("gameCat", world.transform);
        cat.transform.localPosition = new Vector3(0f, 3f, 10f);
        cat.AddComponent<SphereCollider>();
        var highlight = Build.Obj("highlight", cat.transform, false);

        var ui = Build.Obj("gameUI", root, false);
        var uiPanel = Build.Obj("uiPanel", ui.transform);
        var gameInfo = Build.Obj("gameInfo", uiPanel.transform);
        var ballsCountText = Build.Text("ballsCountText", gameInfo.transform);
        var timeBar = Build.Add<Image>(Build.Obj("timeBar", gameInfo.transform), "type", Image.Type.Filled);
        var animObject = Build.Obj("animObject", uiPanel.transform).AddComponent<RectTransform>();

        var catchController = Build.Add<ObjectCatchController>(Build.Obj("ObjectCatchController", root),
            "gameCat", cat.transform, "highlight", highlight, "timeBar", timeBar, "runBounds", 4f);
        var throwController = Build.Add<ThrowController>(Build.Obj("ThrowController", root),
            "ball", pull[0], "defaultBall", pull[0], "minDistance", 50f,
            "lowBounds", new Vector3(-6f, -3f, -1f), "highBounds", new Vector3(6f, 17f, 17f));

        var viewObject = Build.Obj("GameViewController", root);
        var view = viewObject.AddComponent<GameViewController>();
        var addBallButton = Build.Button("OnAddBallButtonClick", uiPanel.transform, view.OnAddBallButtonClick, "buy_balls", false);
        var winLosePanel = Build.Obj("winLosePanel", ui.transform, false);
        Build.Button("OnBackToMapButtonClick", winLosePanel.transform, view.OnBackToMapButtonClick);
        Build.Set(view, "uiPanel", uiPanel);
        Build.Set(view, "gameInfo", gameInfo);
        Build.Set(view, "ballsCountText", ballsCountText);
        Build.Set(view, "addBallButton", addBallButton.gameObject);
        Build.Set(view, "addBallTimerText", Build.Text("addBallTimerText", addBallButton.transform));
        Build.Set(view, "addBallTime", 15f);
        Build.Set(view, "winLosePanel", winLosePanel);
        Build.Set(view, "winLoseText", Build.Text("winLoseText", winLosePanel.transform));
        Build.Set(view, "winLoseImage", Build.Obj("winLoseImage", winLosePanel.transform).AddComponent<Image>());
        Build.Set(view, "catImage", Build.Obj("catImage", winLosePanel.transform).AddComponent<Image>());
        Build.Set(view, "catNameText", Build.Text("catNameText", winLosePanel.transform));
        Build.Set(view, "xpText", Build.Text("xpText", winLosePanel.transform));

        var rotator = Build.Add<AnimateObjectRotator>(Build.Obj("objectRoatator", world.transform), "animObject", animObject, "vrCam", vrController);
        Build.Add<GameController>(Build.Obj("GameController", root),
            "vrController", vrController, "imageCamera", imageCamera, "objectRoatator", rotator);
        var ballSwitch = Build.Add<BallSwitchController>(Build.Obj("BallSwitchController", root), "pull", pull, "defaultIndex", 0);
        ballSwitch.leftButton = Build.Button("SelectPrev", uiPanel.transform, ballSwitch.SelectPrev, null, false).gameObject;
        ballSwitch.rightButton = Build.Button("SelectNext", uiPanel.transform, ballSwitch.SelectNext, null, false).gameObject;

        gameObjects.AddRange(new[] { world, ui, catchController.gameObject, throwController.gameObject, viewObject });
    }

    private static AnimatedBall Ball(string name, GameObject hand, BallType type)
    {
        var ball = Build.Obj(name, hand.transform);
        ball.AddComponent<SphereCollider>();
        return Build.Add<AnimatedBall>(ball, "balltype", type);
    }
}
