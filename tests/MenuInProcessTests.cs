/*
 * Runs the Menu inside the test process instead of a separate one, so the test can flip the static
 * switches Billing.Store.answerPaid and Advertisement.videosAvailable between clicks. The single
 * test is one ordered sequence: three plays, then a paid no-ads purchase, then a failed rewarded
 * video. Each stage relies on state the earlier ones left in the running app. The finally block
 * puts both statics back and disposes the game, so later tests in the shared collection start from
 * their defaults.
 */
using System;
using System.IO;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The Menu run inside the test, for what only a test's own call opens: the store answering paid, the ad
/// network without videos, and the map-banner counter, which lives only as long as the app.
/// </summary>
[Collection("in-process game")]
public class MenuInProcessTests
{
    [Fact]
    public void EveryThirdPlayShowsAnInterstitialPaidNoAdsStopsTheBannersAndAFailedVideoShowsTheNoAdWindow()
    {
        string data = GameProcess.NewFolder();
        var game = new InProcessGame(data);
        // "menu": back from the map, as its menu button does
        Func<string, string> run = command => command == "menu" ? game.Run("wait 1", () => SceneManager.LoadScene("Menu")) : game.Run(command);
        try
        {
            run("wait 10");
            // Plays 1 and 2 must show no video and play 3 must show one; comparing against play ==
            // 3 checks both sides of the rule.
            for (int play = 1; play <= 3; play++)
            {
                string shown = run("click OnPlayButttonClick");
                Assert.Contains("[scene Map]", shown);
                Assert.Equal(play == 3, shown.Contains("[ads] video shown"));
                run("menu");
            }

            // This must be set before the purchase click, and it is static, so it would stay set
            // for later tests without the reset in finally.
            Billing.Store.answerPaid = true;
            run("click ShowPanel");
            string bought = run("click TurnOffAdButtonClick");
            Assert.Contains("[store] purchase no_ads: paid", bought);
            Assert.Contains("[ads] banner hidden", bought);
            Assert.False(StaticData.availableAd);
            // The file on disk is checked as well as the static field, so the choice must also
            // have been written to the saved prefs.
            Assert.Contains("\"adv_init\":0", File.ReadAllText(Path.Combine(data, "PlayerPrefs.json")));
            Assert.Contains("[store] restore purchases: 1", run("click RestorePurchasesButtonClick"));
            string menu = run("menu") + run("click OnPlayButttonClick");
            Assert.Contains("[scene Menu]", menu);
            Assert.DoesNotContain("[ads] banner shown", menu);
            run("menu");

            // With no videos the reward path fails, so the OK click must open the no-ad window,
            // leave money at 0 and keep free coins available.
            Advertisement.videosAvailable = false;
            run("click OnWatchVideoButtonClick");
            string failed = run("click freeCoinsWindowOk");
            Assert.Contains("[analytics] show_no_ad_window", failed);
            Assert.Contains("+ notAdWindowText: \"SORRY, VIDEO DOESN'T LOADED, PLEASE CHECK YOUR INTERNET CONNECTION AND TRY AGAIN\"", failed);
            Assert.Equal("0", Base64Xor.Decode(Player.Instance.GetInfo().money));
            Assert.True(Menu.FreeCoinsController.GetInstance().IsAvailable());
        }
        finally
        {
            // Both statics are reset even when an assert throws.
            Billing.Store.answerPaid = false;
            Advertisement.videosAvailable = true;
            game.Dispose();
        }
    }
}
