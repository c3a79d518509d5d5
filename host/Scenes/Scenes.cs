/*
 * Registers the five scene builders with the engine; their order gives the build index, so Boot's
 * LoadScene(0) starts Loading.
 */
using UnityEngine;

/// <summary>
/// The game's scenes in build order: Loading (0), Menu (1), Map (2), PlayerMenu, BattleScene.
/// </summary>
public static partial class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("Loading", Loading);
        Engine.RegisterScene("Menu", Menu);
        Engine.RegisterScene("Map", Map);
        Engine.RegisterScene("PlayerMenu", PlayerMenu);
        Engine.RegisterScene("BattleScene", BattleScene);
    }

    /// <summary>
    /// Builds the timer manager, two inactive splash screens with two texts each, and the
    /// LoadingController that gets them and the --clear-settings flag.
    /// </summary>
    private static void Loading()
    {
        Build.Add<BaseTimerManager>(Build.Obj("BaseTimerManager"));
        var loading = Build.Obj("LoadingController");
        var splash1 = Build.Obj("splash1", null, false);
        Build.Text("splash1Text1", splash1.transform, "splash_1");
        Build.Text("splash1Text2", splash1.transform, "splash_2");
        var splash2 = Build.Obj("splash2", null, false);
        Build.Text("splash2Text1", splash2.transform, "splash_3");
        Build.Text("splash2Text2", splash2.transform, "splash_4");
        Build.Add<LoadingController>(loading, "clearSettings", Host.clearSettings, "splash1", splash1, "splash2", splash2);
    }
}
