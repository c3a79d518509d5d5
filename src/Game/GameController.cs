/*
 * Drives one catch round in the game view. Start wires the throw, ball-selection and catch
 * singletons together. Play shows the camera image and starts the VR view and the sub-controllers,
 * and the round ends through OnGameEnded when the object is caught or escapes. Outside the
 * tutorial, each throw spends one ball of the current type; if all three ball types are at zero
 * when the ball returns, the round pauses and offers the add-ball button. A catch adds the cat's
 * xp, may level the player up with a money reward, records the cat and saves.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Game
{
    public class GameController : MonoBehaviour
    {
        /// <summary>
        /// The first instance wins, and later copies destroy themselves in Awake.
        /// </summary>
        private static GameController _instance;
        [SerializeField] private VRController vrController;
        [SerializeField] private CameraPlane imageCamera;
        [SerializeField] private AnimateObjectRotator objectRoatator;
        private bool isRunning;

        private void Awake()
        {
            if (_instance == null)
            {
                _instance = this;
            }
            else
            {
                Destroy(gameObject);
            }
        }

        // Use this for initialization
        void Start()
        {
            // Runs in Start so that the other controllers' Awake has already registered their
            // instances. This class never removes these subscriptions.
            ObjectCatchController.GetInstance().OnObjectCatched += () => OnGameEnded(true);
            ObjectCatchController.GetInstance().OnObjectEscaped += () => OnGameEnded(false);
            GameViewController.GetInstance().OnAddBallTimerEnded += () => ObjectCatchController.GetInstance().ReleaseObject();
            BallSwitchController.GetInstance().OnSelected += ThrowController.GetInstance().SetBall;
            // Order per throw: hide the arrows and spend a ball, then start tracking. On return,
            // tracking stops first, the arrows come back, and an empty stock pauses the round. In
            // the tutorial, balls are neither spent nor checked.
            ThrowController.GetInstance().OnThrowed += () =>
            {
                if (!StaticData.tutorial)
                {
                    BallSwitchController.GetInstance().HideButtons();   
                    SpendBall();
                }
                ObjectCatchController.GetInstance().TurnOnTrack();
            };
            ThrowController.GetInstance().OnBallReturned += () =>
            {
                ObjectCatchController.GetInstance().TurnOffTrack();
                if (!StaticData.tutorial)
                {
                    BallSwitchController.GetInstance().ShowButtons();
                    if (IsBallEmpty())
                    {
                        Pause();
                        GameViewController.GetInstance().SetActiveAddBallButton(true);
                    }
                }
            };
        }

        public void Run()
        {
            GameAnalyticsManager.GetInstance().State = GameState.GAME_VIEW;
            Play();
        }

        public static GameController GetInstance()
        {
            return _instance;
        }

        public void OnBackToMenu()
        {
            SceneManager.LoadScene("Menu");
        }

        private void OnBackClick()
        {
            OnBackToMenu();
        }

        /// <summary>
        /// Replay also uses this. Ball stock is checked last, so a round started with no balls
        /// begins paused with the add-ball button showing.
        /// </summary>
        public void Play()
        {
            isRunning = true;
            imageCamera.Show();
            vrController.Run();
            objectRoatator.Activate(true);
            ThrowController.GetInstance().Run();
            ObjectCatchController.GetInstance().Run();
            if (StaticData.tutorial)
            {
                GameViewController.GetInstance().HideGameInfo();
            }
            else
            {
                GameViewController.GetInstance().ShowGameInfo();
                BallSwitchController.GetInstance().Run();
            }

            if (IsBallEmpty())
            {
                Pause();
                GameViewController.GetInstance().SetActiveAddBallButton(true);
            }
            else
            {
                GameViewController.GetInstance().SetActiveAddBallButton(false);
            }
        }

        /// <summary>
        /// Clears firstRun, then turns off the rotator, the VR view, the camera image and the info
        /// panel. The throw, catch and ball-switch controllers are not stopped here.
        /// </summary>
        public void Stop()
        {
            if (StaticData.firstRun)
                StaticData.firstRun = false;

            isRunning = false;
            objectRoatator.Activate(false);
            vrController.Stop();
            imageCamera.Hide();
            GameViewController.GetInstance().HideGameInfo();
        }

        /// <summary>
        /// Stops catching, ball switching and throwing but leaves the camera and VR view running.
        /// Resume restarts the same three controllers.
        /// </summary>
        public void Pause()
        {
            ObjectCatchController.GetInstance().Stop();
            BallSwitchController.GetInstance().Stop();
            ThrowController.GetInstance().Stop();
        }

        public void Replay()
        {
            Play();
        }

        public void Resume()
        {
            ThrowController.GetInstance().Run();
            BallSwitchController.GetInstance().Run();
            ObjectCatchController.GetInstance().RunFromPause();
            GameViewController.GetInstance().SetActiveAddBallButton(false);
        }

        /// <summary>
        /// The cat id comes from gameInfo.currentCatId, which is set when the cat is tapped on the
        /// map. CatParams must contain that id, or First throws.
        /// </summary>
        private void OnGameEnded(bool isCatched)
        {
            Stop();
            GameViewController.GetInstance().SetActiveAddBallButton(false);
            int _objectId = StaticData.gameInfo.currentCatId;
            if (isCatched == true)
            {
                StaticData.gameInfo.currentXp += StaticData.CatParams.Where(x => x.id == _objectId).First().xp;
                UpdatePlayerInfo();
                DailyQuestManager.GetInstance().ReceiveMsg(PlayerAction.CATCH_CAT);
                // Catches count toward achievements only outside the tutorial and from level 5.
                if (!StaticData.tutorial && Player.Instance.GetInfo().level >= 5) AchievmentManager.GetInstance().ReceiveMsg(PlayerAction.CATCH_CAT);
                DailyQuestManager.GetInstance().TryOpenDailyQuests();
                Player.Instance.GetInfo().totalCatsCount++;
                // playerCatsList maps a cat id to how many of that cat the player holds, and the
                // first catch adds it with 1.
                if (!Player.Instance.GetInfo().playerCatsList.ContainsKey(_objectId))
                {
                    Player.Instance.GetInfo().playerCatsList.Add(_objectId, 1);
                }
                else
                {
                    Player.Instance.GetInfo().playerCatsList[_objectId]++;
                }

                // A caught UNIQUE cat is made unavailable. The entry is written back at index id
                // minus 1, so ids are expected to match list positions counted from 1.
                if (StaticData.CatParams.Where(x => x.id == _objectId).First().
                    rarity == Rarity.UNIQUE)
                {
                    var loot = StaticData.CatParams.Where(x => x.id == _objectId).First();
                    loot.available = false;
                    StaticData.CatParams[_objectId - 1] = loot;
                }
            }

            StaticData.SaveData();

            GameViewController.GetInstance().ShowWinLosePanel(isCatched);
            AchievmentManager.GetInstance().CheckAchievmentsDelay(AchieveTimeDelay.GAME);
        }

        private void LoseObject(int objectId)
        {
            Stop();
            GameViewController.GetInstance().ShowWinLosePanel(false);
            StaticData.SaveData();
        }

        /// <summary>
        /// Reads the stored count for currentBall, lowers it by one, writes it back through
        /// Base64Xor.Encode and then refreshes the ball display.
        /// </summary>
        private void SpendBall()
        {
            if (!StaticData.tutorial)
            {
                int balls = Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().playerBalls[StaticData.gameInfo.currentBall]));
                Player.Instance.GetInfo().playerBalls[StaticData.gameInfo.currentBall] = Base64Xor.Encode((--balls).ToString());
                GameViewController.GetInstance().UpdatePlayerBalls();
            }
        }

        /// <summary>
        /// True only when WOOL, SILVER and GOLD all hold zero or fewer. It is always false in the
        /// tutorial, so play never pauses there for lack of balls.
        /// </summary>
        public bool IsBallEmpty()
        {
            if (!StaticData.tutorial)
            {
                int woolBalls = Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().playerBalls[BallType.WOOL]));
                int silverBalls = Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().playerBalls[BallType.SILVER]));
                int goldBalls = Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().playerBalls[BallType.GOLD]));
                if (woolBalls <= 0 &&
                    silverBalls <= 0 &&
                    goldBalls <= 0)
                {
                    return true;
                }
            }
            return false;
        }

        internal void BackToMap()
        {
            Stop();
            GameViewController.GetInstance().ShowUIPanel();
            CameraSceneController.GetInstance().State = GameState.MAP_VIEW;
        }

        public bool CheckState()
        {
            return isRunning;
        }

        /// <summary>
        /// Handles at most one level per call, and level 1 always resets the threshold to 65.
        /// Example at level 4 with 100 xp needed and 120 held: the level becomes 5, xp drops to 20,
        /// money rises by 50 and the next threshold is round(100 × 1.1) = 110. Below level 5 the
        /// factor is 1.3.
        /// </summary>
        private void UpdatePlayerInfo()
        {
            if (Player.Instance.GetInfo().level == 1)
            {
                StaticData.gameInfo.nextLevelXp = 65;
            }
            if (StaticData.gameInfo.currentXp >= StaticData.gameInfo.nextLevelXp)
            {
                Player.Instance.GetInfo().level++;
                StaticData.gameInfo.currentXp -= StaticData.gameInfo.nextLevelXp;
                int money = Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().money));
                money += Player.Instance.GetInfo().level * 10;
                Player.Instance.GetInfo().money = Base64Xor.Encode(money.ToString());
                if (Player.Instance.GetInfo().level < 5)
                {
                    StaticData.gameInfo.nextLevelXp = Mathf.RoundToInt(StaticData.gameInfo.nextLevelXp * 1.3f);
                }
                else
                {
                    StaticData.gameInfo.nextLevelXp = Mathf.RoundToInt(StaticData.gameInfo.nextLevelXp * 1.1f);
                }

                StaticData.levelUp = true;
            }

            if (StaticData.levelUp)
            {
                StaticData.CheckOutCatInfo();
            }
        }
    }
}
