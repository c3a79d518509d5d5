/*
 * Drives map mode. Run logs the map view, shows a loading dialog if World is not ready, and half a
 * second later Activate either starts World initialisation or places the player at once.
 * Initialisation finishes in LoadMap through World's OnInited event. Both paths either run the
 * tutorial or prompt for a name and sex and check daily quests, then spawn objects around the
 * centre tile. Outside the tutorial they poll the player's position every half second. Leaving for
 * the menu or the player menu first stores the player's x and z in StaticData.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UniRx;
using UnityEngine.Advertisements.Android;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

using Scene = UnityEngine.SceneManagement.Scene;

namespace Map
{
    public class MapController : MonoBehaviour
    {
        private static MapController _instance;

        [SerializeField]
        private AnimatedPlayer player;

        [SerializeField]
        private PlayerCamera playerCam;

        public float border = 0.0f;

        public Vector2 pos;

        private Bounds mCurrentTileBounds;

        private bool isInternetConnected = false;
        private bool isGPSConnected = false;
        private float mOffset = 35;

        public Text testText;

        // Use this for initialization
        private void Awake()
        {
            // try to create instance
            if (_instance == null)
                _instance = this;
            else
                Destroy(this.gameObject);
        }

        void Start()
        {
            // When World is already initialised, its player replaces the serialized one, so the
            // camera and the events below attach to that object.
            if (World.GetInstance().isInited)
            {
                player = World.GetInstance().GetPlayer();
                playerCam.SetTracker(player.GetTransform());
            }

            // LoadMap runs when World finishes initialising. A tile change refreshes tiles and
            // spawns objects. Player activation shows the map tutorial part and grants any pending
            // notification reward.
            World.GetInstance().OnInited += LoadMap;
            player.OnTileChanged += ChangePlayerPosition;
            player.OnSetActive += () =>
            {
                TutorialManager.GetInstance().ShowMapPart();
                CheckOutNotificationReward();
            };
            TutorialManager.GetInstance().OnEnded += PlacePlayerToMap;
            MapViewController.GetInstance().ShowPlayerUI(!StaticData.tutorial);
            PlayerMotionController.GetInstance().Init(player);
            MapViewController.GetInstance().Init();

        }

        void OnDestroy()
        {
            World.GetInstance().OnInited -= LoadMap;
            player.OnTileChanged -= ChangePlayerPosition;
        }


        public static MapController GetInstance()
        {
            return _instance;
        }

        private void OnBackClick()
        {
            if (World.GetInstance().isInited)
            {
                SceneManager.LoadScene("Menu");
            }
        }

        private void OnApplicationPause(bool paused)
        {
            if (!paused)
            {
                MapViewController.GetInstance().Resume();
            }
        }

        private void Activate()
        {
            // The first activation starts World initialisation and leaves the rest to LoadMap.
            // Later activations place the player at once and repeat LoadMap's tutorial-or-profile
            // branch.
            if (!World.GetInstance().isInited)
            {
                World.GetInstance().Init(player);
            }
            else
            {
                PlacePlayerToMap();
                MapViewController.GetInstance().Resume();
                if (StaticData.tutorial)
                {
                    MapViewController.GetInstance().ShowPlayerUI(false);
                    TutorialManager.GetInstance().LoadState();
                    TutorialManager.GetInstance().Run();
                }
                else
                {
                    // The profile counts as unset when sex is NONE or the name is empty or
                    // "Player". The window then opens without the name-used label.
                    if (Player.Instance.GetInfo().sex == PlayerSex.NONE || Player.Instance.GetInfo().name.Equals(string.Empty) ||
                        Player.Instance.GetInfo().name.Equals("Player"))
                        GeneralUIController.GetInstance().ShowChoosePlayerSexWindow(true, false);
                    MapViewController.GetInstance().UpdatePlayerInfo();
                    CheckDailyQuests();
                }
            }
            ObjectGenerator.GetInstance().Run();
            MapViewController.GetInstance().UpdatePlayerInfo();

            // StopAllCoroutines before restarting keeps a single polling coroutine running.
            if (!StaticData.tutorial)
            {
                MapViewController.GetInstance().ShowPlayerUI(true);
                StopAllCoroutines();
                StartCoroutine(UpdatePlayerPosition());
            }
        }

        public void Run()
        {
            GameAnalyticsManager.GetInstance().State = GameState.MAP_VIEW;
            if (!World.GetInstance().isInited)
            {
                MapViewController.GetInstance().ShowLoadingDialog();
            }
            // Invoke finds Activate by its name string after 0.5 seconds, so renaming it breaks
            // activation.
            Invoke("Activate", 0.5f);
        
        }

        private void LoadMap()
        {
            MapViewController.GetInstance().HideLoadingWindow();
        
            PlacePlayerToMap();
            if (StaticData.tutorial)
            {
                MapViewController.GetInstance().ShowPlayerUI(false);
                TutorialManager.GetInstance().LoadState();
                TutorialManager.GetInstance().Run();
            }
            else
            {
                if (Player.Instance.GetInfo().sex == PlayerSex.NONE || Player.Instance.GetInfo().name.Equals(string.Empty) ||
                    Player.Instance.GetInfo().name.Equals("Player"))
                    GeneralUIController.GetInstance().ShowChoosePlayerSexWindow(true, false);
                MapViewController.GetInstance().UpdatePlayerInfo();
                MapViewController.GetInstance().Resume();
                CheckDailyQuests();
            }
        }

        private void ReloadMap()
        {
            World.GetInstance().ReloadMap();
            MapViewController.GetInstance().ShowLoadingDialog();
        }

        public void Stop()
        {
            BaseTimerManager.GetInstance().Pause();
        }

        private void PlacePlayerToMap()
        {
            MapViewController.GetInstance().ShowPlayerUI(true);
            MapViewController.GetInstance().Init();
            if (!StaticData.tutorial)
            {
                // Vector2.zero means no saved position. A saved x/z is applied while keeping the
                // current height, then cleared so it is used once. For example, saved (12, -40)
                // moves the player to (12, y, -40).
                if (StaticData.gameInfo.playerPos != Vector2.zero)
                {
                    player.GetTransform().position = new Vector3(StaticData.gameInfo.playerPos.x, player.GetTransform().position.y,
                        StaticData.gameInfo.playerPos.y);
                    StaticData.gameInfo.playerPos = Vector3.zero;
                }
                StopAllCoroutines();
                StartCoroutine(UpdatePlayerPosition());
                PlayerMotionController.GetInstance().Run();
            }
            else if (StaticData.tutorial)
                player.SetActive();
            // Spawns objects for the world's current centre tile, identified by its TMS
            // coordinates.
            ObjectGenerator.GetInstance().Generate(World.GetInstance().GetCenterTile().GetInfo().TileTms);
        }

        private void ChangePlayerPosition()
        {
            // Tiles are refreshed first, and objects are then generated for whichever tile is the
            // centre afterwards.
            World.GetInstance().UpdateTiles();
            ObjectGenerator.GetInstance().Generate(World.GetInstance().GetCenterTile().GetInfo().TileTms);
        }

        private void CheckOutNotificationReward()
        {
            // The pending flag is cleared even during the tutorial, so that reward is not spawned.
            // Otherwise a cat of rarity currReward is placed mOffset units along +x and +z. For
            // example, a player at (100, 0, 20) gives the spawn point (135, 55).
            if (StaticData.isRewarded)
            {
                StaticData.isRewarded = false;
                if (!StaticData.tutorial)
                {
                    Vector2 pos = new Vector2(player.GetTransform().position.x + mOffset, player.GetTransform().position.z + mOffset);
                    ObjectGenerator.GetInstance().GenerateCatAtPos((Rarity)StaticData.currReward, pos);
                }
            }
        }

        internal void CheckOutLureForCats()
        {
            if (!StaticData.tutorial)
            {
                // Removes lure items only from the current centre tile's saved spawn list, and
                // only when that tile has an entry.
                if (StaticData.gameInfo.spawnedItemsList.ContainsKey(World.GetInstance().GetCenterTile().GetInfo().TileTms))
                StaticData.gameInfo.spawnedItemsList[World.GetInstance().GetCenterTile().GetInfo().TileTms].RemoveAll(
                    x => x.itemType == SpawnItemType.LURE);
            }
        }

        public void BackToMenu()
        {
            // Lures are removed and the x/z position saved before the scene load, so
            // PlacePlayerToMap can restore the position on return.
            CheckOutLureForCats();
            StaticData.gameInfo.playerPos.x = player.GetTransform().position.x;
            StaticData.gameInfo.playerPos.y = player.GetTransform().position.z;
            SceneManager.LoadScene("Menu");
            BaseTimerManager.GetInstance().Pause();
        }

        public void OpenPlayerMenu()
        {
            CheckOutLureForCats();
            World.GetInstance().Stop();
            StaticData.gameInfo.playerPos.x = player.GetTransform().position.x;
            StaticData.gameInfo.playerPos.y = player.GetTransform().position.z;
            BaseTimerManager.GetInstance().Pause();
            SceneManager.LoadScene("PlayerMenu");
        }

        public void OpenBattleScene()
        {
            Analytics.LogEvent(_define.pvpModeActivated, null);
            SceneManager.LoadScene("BattleScene");
        }

        public void OpenShop()
        {
            StaticData.isShopNeedActivate = true;
            // isShopNeedActivate stays set in StaticData for the player menu scene. OpenPlayerMenu
            // stores the position again.
            StaticData.gameInfo.playerPos.x = player.GetTransform().position.x;
            StaticData.gameInfo.playerPos.y = player.GetTransform().position.z;

            OpenPlayerMenu();
        }


        private void CheckDailyQuests()
        {
            // The first check opens daily quests; later checks re-check the already opened ones.
            if (!DailyQuestManager.GetInstance().isOpened)
            {
                DailyQuestManager.GetInstance().TryOpenDailyQuests();
            }
            else
            {
                DailyQuestManager.GetInstance().CheckDailyQuests();
            }
        }

        private IEnumerator UpdatePlayerPosition()
        {
            // Loops until StopAllCoroutines or the object's disabling ends it. Every 0.5 s it
            // activates the player and checks its position.
            while (true)
            {
                player.Activate();
                player.CheckPosition();
                yield return new WaitForSeconds(.5f);
            }
        }
    }
}
