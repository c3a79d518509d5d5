using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
    private static void Map()
    {
        // The map's objects, CameraSceneController, MapController, MapViewController, GeneralUIController...
        // (issues 4 and 5) go here. The builder calls the two hooks below.
        var gameObjects = new List<GameObject>();
        Camera gameCamera = null;
        MapGame(null, gameObjects, ref gameCamera);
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
