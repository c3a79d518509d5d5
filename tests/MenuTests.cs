/*
 * Starts the game as its own process and tests the Menu scene by sending text commands and
 * matching the text that comes back: scene changes, button lines, analytics, ads, store and device
 * events. InMenu waits ten seconds of game time so the splash screens are over before the first
 * click. Several tests run two processes on one data folder, and the second process shows what the
 * first one saved. That covers the sound switch, the banner and the free-coins countdown.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The Menu scene's buttons, played through the host.</summary>
public class MenuTests
{
    private static int Count(string text, string part)
    {
        // Regex.Escape makes the brackets in markers like "[ads] rewardedVideo shown" match
        // literally instead of as a character class; Count("[a] x [a]", "[a]") is 2.
        return Regex.Matches(text, Regex.Escape(part)).Count;
    }

    /// <summary>The game started and run up to the Menu.</summary>
    private static GameProcess InMenu(string data = null, string timeServerUrl = null)
    {
        var game = new GameProcess(data, timeServerUrl);
        // Ten seconds is enough to pass the splash screens, which StartTests also shows ending in
        // the Menu.
        game.Send("wait 10");
        return game;
    }

    [Fact]
    public void PlayOpensTheMapWithAConnectionElseTheNoConnectionDialogLeadsToTheWiFiSettings()
    {
        // With NoServerUrl the connection check fails, so Play must open the no-connection dialog
        // and must not load the map.
        using (var game = InMenu(null, GameProcess.NoServerUrl))
        {
            string shown = game.Send("click OnPlayButttonClick");
            Assert.Contains("[analytics] no_internet_window_showed", shown);
            Assert.Contains("notConnectionWindowText: \"TURN ON INTERNET TO PLAY THE GAME\"", shown);
            Assert.Contains("notConnectionWindowOk [button]: \"TURN ON\"", shown);
            Assert.DoesNotContain("[scene Map]", shown);
            // A tint line in the screen dump marks the dark overlay behind a dialog; it must be
            // gone once the dialog's button has been pressed.
            Assert.Contains("\n  tint", game.Send("screen"));

            shown = game.Send("click notConnectionWindowOk");
            Assert.Contains("[device] com.dordevel.unitylocationlibrary.GPSManager.goWiFiSettings()", shown);
            Assert.Contains("[analytics] try_internet_enable", shown);
            Assert.Contains("- notConnectionWindowText", shown);
            Assert.DoesNotContain("\n  tint", game.Send("screen"));
        }
        // This second process uses the default server, so the same click must reach the map
        // without the dialog.
        using (var game = InMenu())
        {
            string shown = game.Send("click OnPlayButttonClick");
            Assert.Contains("[scene Map]", shown);
            Assert.DoesNotContain("notConnectionWindow", shown);
            // the interstitial comes only every third time
            Assert.DoesNotContain("[ads] video shown", shown);
        }
    }

    [Fact]
    public void SettingsPanelSwitchesTheSoundSavedWithTheProgressAndSendsPurchasesToTheStoreUnpaid()
    {
        string data = GameProcess.NewFolder();
        using (var game = InMenu(data))
        {
            string shown = game.Send("click ShowPanel");
            Assert.Contains("+ TurnOffAdButtonClick [button]: \"TURN OFF AD\"", shown);
            Assert.Contains("\n      soundOn", game.Send("screen"));
            game.Send("click Switch");
            Assert.Contains("\n      soundOff", game.Send("screen"));

            // Run sends several commands and returns their joined output; the store answers unpaid
            // here, so the no-ads purchase must not hide the banner.
            shown = game.Run("click TurnOffAdButtonClick", "click RestorePurchasesButtonClick");
            Assert.Contains("[store] purchase no_ads: not paid", shown);
            Assert.Contains("[store] restore purchases: 0", shown);
            Assert.DoesNotContain("banner hidden", shown);

            // Going back must remove the settings entries, and reopening the panel must leave the
            // Play button out of the screen dump.
            shown = game.Send("click OnBackToMenuButtonClick");
            Assert.Contains("- TurnOffAdButtonClick", shown);
            game.Send("click ShowPanel");
            Assert.DoesNotContain("OnPlayButttonClick", game.Send("screen"));
            // The quit writes the prefs that the second process reads from the same folder.
            game.Send("quit");
        }
        using (var game = new GameProcess(data))
        {
            // The unpaid purchase left ads on, so the banner shows again after the restart, and
            // the sound stays off.
            Assert.Contains("[ads] banner shown", game.Send("wait 10"));
            game.Send("click ShowPanel");
            Assert.Contains("\n      soundOff", game.Send("screen"));
        }
    }

    [Fact]
    public void LinksOpenTheirAddressesAndCloseAppQuitsSaving()
    {
        using (var game = new GameProcess())
        {
            string shown = game.Send("wait 10");
            Assert.Contains("[wazzapps] button loaded", shown);
            Assert.Contains("+ OnWazzappsAdButtonClick [button]", shown);
            // ShowPanel has to come before the group link because that button sits on the panel.
            shown = game.Run("click OnMoreGamesButtonClick", "click OnCGO2ButtonClick", "click OnWazzappsAdButtonClick",
                "click ShowPanel", "click OnVkGroupButtonClick");
            Assert.Contains("[device] open URL market://search?q=pub:Selrarel", shown);
            Assert.Contains("[device] open URL market://details?id=com.selrarel.cats.go.offline2", shown);
            Assert.Contains("[device] open URL market://details?id=com.wazzapps.promo", shown);
            Assert.Contains("[device] open URL https://vk.com/selrarel", shown);

            game.Send("click OnBackToMenuButtonClick");
            // With the prefs file deleted first, its reappearance after the close click proves
            // that closing writes it.
            File.Delete(Path.Combine(game.DataPath, "PlayerPrefs.json"));
            shown = game.Send("click OnCloseAppButtonClick");
            Assert.Contains("[quit]", shown);
            Assert.True(File.Exists(Path.Combine(game.DataPath, "PlayerPrefs.json")));
        }
    }

    [Fact]
    public void FreeCoinsAskOnceThenPayForAVideoAndWaitCountingDownAcrossARestart()
    {
        string data = GameProcess.NewFolder();
        using (var game = InMenu(data))
        {
            // the first time the dialog asks; closing it shows no video and forgets its action
            string shown = game.Send("click OnWatchVideoButtonClick");
            Assert.Contains("freeCoinsWindowText: \"DO YOU WANNA SHOW VIDEO AD AND TAKE 50 COINS?\"", shown);
            Assert.Contains("\n  tint", game.Send("screen"));
            shown = game.Send("click freeCoinsWindowClose");
            Assert.DoesNotContain("[ads]", shown);
            Assert.DoesNotContain("\n  tint", game.Send("screen"));

            // The second time the dialog's OK plays exactly one rewarded video, and the
            // five-minute wait starts; 4:5x allows for the seconds already gone.
            game.Send("click OnWatchVideoButtonClick");
            shown = game.Run("click freeCoinsWindowOk", "wait 2");
            Assert.Equal(1, Count(shown, "[ads] rewardedVideo shown"));
            Assert.Contains("- freeCoinsWindowText", shown);
            string screen = game.Send("screen");
            Assert.Contains("OnWatchVideoButtonClick [button off]", screen);
            Assert.Matches("menuFreeCoinsText: \"AVAILABLE THROUGH  4:5\\d\"", screen);
            game.Send("quit");
            // The reward is in the saved money once the process quits.
            Assert.Contains("\"money\":50,", File.ReadAllText(Path.Combine(data, "PlayerPrefs.json")));
        }
        using (var game = InMenu(data))
        {
            // After the restart the wait carries on from the saved time instead of starting again;
            // 4:4x or 4:5x covers the time the restart took.
            Assert.Matches("menuFreeCoinsText: \"AVAILABLE THROUGH  4:[45]\\d\"", game.Send("screen"));
            Assert.Contains("OnWatchVideoButtonClick is off", game.Send("click OnWatchVideoButtonClick"));

            // 300 seconds is longer than the wait still left, so the button must be on again
            // afterwards.
            game.Send("wait 300");
            string screen = game.Send("screen");
            Assert.Contains("OnWatchVideoButtonClick [button]", screen);
            Assert.Contains("menuFreeCoinsText: \"FOR AD WATCHING\"", screen);
            // the dialog was seen: the video plays at once
            string shown = game.Send("click OnWatchVideoButtonClick");
            Assert.Contains("[ads] rewardedVideo shown", shown);
            Assert.DoesNotContain("freeCoinsWindow", shown);
            game.Send("quit");
            // The second reward adds to the first: 50 + 50 = 100.
            Assert.Contains("\"money\":100,", File.ReadAllText(Path.Combine(data, "PlayerPrefs.json")));
        }
    }
}
