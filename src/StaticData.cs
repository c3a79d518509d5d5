/*
 * Holds the game's shared state and lookup tables in static fields and fills them once at startup.
 * Init runs LoadInfo a single time. InitParams resets runtime values and builds the fixed
 * catalogs: cats, balls, purchases, map balance, achievements, quests and wheel prizes. Then
 * LoadDefaultData or LoadData sets the player's progress, depending on whether a first-run marker
 * exists in PlayerPrefs. After that, cat availability is recomputed from the player's level, and
 * sprites, prefabs, materials, audio and colors are loaded from Resources. SaveData writes Player
 * and GameInfo values back to PlayerPrefs, so Player.Instance and gameInfo must exist before it
 * runs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Every member is static, so these tables live for the whole app session and are shared by all
/// callers. Most dictionaries are readonly, which fixes the reference but still lets the Load
/// methods add entries to them.
/// </summary>
public static class StaticData
{
    /// <summary>
    /// Guards Init so the loaders run only once per process. A second pass would call
    /// Dictionary.Add with keys that are already present and throw ArgumentException, and it would
    /// append duplicate cats, achievements and quests to the lists.
    /// </summary>
    private static bool sIsInited = false;

    /// <summary>
    /// Keyed by short sound names; LoadAudio adds only the "click" entry.
    /// </summary>
    public static readonly Dictionary<string, AudioClip> Audio = new Dictionary<string, AudioClip>();
    /// <summary>
    /// Keyed by the _define tag strings, so code that has a tag string can get the GameObject to
    /// instantiate for it.
    /// </summary>
    public static readonly Dictionary<string, GameObject> Prefab = new Dictionary<string, GameObject>();
    public static readonly Dictionary<Rarity, Material> CatMaterial = new Dictionary<Rarity, Material>();
    /// <summary>
    /// Filled by LoadMaterial under the four literal keys "Map", "Road", "Building" and "Water".
    /// </summary>
    public static readonly Dictionary<string, Material> MapMaterial = new Dictionary<string, Material>();

    /// <summary>
    /// Keyed by cat id. LoadImage fills ids 1 through 65 from four sprite sheets, plus the extra
    /// key -1, which holds the ball_with_cat UI sprite rather than a cat.
    /// </summary>
    public static readonly Dictionary<int, Sprite> CatImages = new Dictionary<int, Sprite>();
    /// <summary>
    /// Holds the collection-slot sprite for each cat id 1 to 65. Many ids share one generic sprite
    /// instead of a sprite of their own; see LoadImage.
    /// </summary>
    public static readonly Dictionary<int, Sprite> CatCollectionEmptyImages = new Dictionary<int, Sprite>();
    /// <summary>
    /// Holds the filled collection-slot sprite for each cat id 1 to 65. Unlike the empty variant,
    /// each id gets its own sprite name.
    /// </summary>
    public static readonly Dictionary<int, Sprite> CatCollectionImages = new Dictionary<int, Sprite>();

    /// <summary>
    /// One shop sprite per ball type. The WOOL sprite is also stored in UIImages under the ball
    /// tag.
    /// </summary>
    public static readonly Dictionary<BallType, Sprite> BallImages = new Dictionary<BallType, Sprite>();

    /// <summary>
    /// Keyed 1 to 15, the same keys LoadUtils uses for AchieveColors, so the image and the color
    /// for an id can be read side by side.
    /// </summary>
    public static readonly Dictionary<int, Sprite> AchievementImages = new Dictionary<int, Sprite>();
    /// <summary>
    /// Color strings in "#RRGGBBAA" hex form, keyed by achievement id 1 to 15.
    /// </summary>
    public static readonly Dictionary<int, string> AchieveColors = new Dictionary<int, string>();

    /// <summary>
    /// Keyed 1 to 5 and loaded from the Images/daily folder.
    /// </summary>
    public static readonly Dictionary<int, Sprite> DailyQuestImage = new Dictionary<int, Sprite>();

    /// <summary>
    /// Keyed by purchase string id. It covers 27 of the 29 ids in PurchasesId; freeCoinsId and
    /// noAdsId have no sprite here, so indexing with them throws KeyNotFoundException.
    /// </summary>
    public static readonly Dictionary<string, Sprite> ShopItemImages = new Dictionary<string, Sprite>();

    /// <summary>
    /// Mixes _define keys, literal keys and PlayerSex names. The sex entries are keyed by enum
    /// ToString(), for example "MALE", not by the enum value itself.
    /// </summary>
    public static readonly Dictionary<string, Sprite> UIImages = new Dictionary<string, Sprite>();

    /// <summary>
    /// Adds a NONE entry with the map marker sprite, so a player who has not chosen a sex still
    /// resolves to an icon.
    /// </summary>
    public static readonly Dictionary<PlayerSex, Sprite> PlayerIconImages = new Dictionary<PlayerSex, Sprite>();

    /// <summary>
    /// Filled in InitParams with one entry for each of the 29 string ids in PurchasesId. The
    /// concrete subtype (ball, money, countable, bundle or action) decides what a purchase grants.
    /// </summary>
    public static readonly Dictionary<string, PurchaseInfo> PurchaseItemInfo = new Dictionary<string, PurchaseInfo>();
    /// <summary>
    /// Keyed 1 to 6. The counts of cats, balls and coins fall as the key rises; see InitParams.
    /// </summary>
    public static readonly Dictionary<int, MapItemInfo> MapItemsBalanceInfo = new Dictionary<int, MapItemInfo>();

    /// <summary>
    /// Not readonly and not filled by this class, so other code may replace the whole dictionary.
    /// </summary>
    public static Dictionary<Vector2, string> TilesData = new Dictionary<Vector2, string>();

    /// <summary>
    /// Not readonly. LoadCatInfo adds ids 1 to 65 in order, so index i holds the cat with id i + 1.
    /// CheckOutCatInfo depends on indexed write-back into this list.
    /// </summary>
    public static List<CatInfo> CatParams = new List<CatInfo>();
    /// <summary>
    /// One BallInfo per BallType; the entry's ballType field repeats its key.
    /// </summary>
    public static readonly Dictionary<BallType, BallInfo> BallParams = new Dictionary<BallType, BallInfo>();

    /// <summary>
    /// Maps the numbers 1 to 29 to purchase string ids. Every string here also has an entry in
    /// PurchaseItemInfo, so going from number to string to PurchaseInfo succeeds for each of the 29
    /// keys and fails for any other number.
    /// </summary>
    public static readonly Dictionary<int, string> PurchasesId = new Dictionary<int, string>
    {
        { 1, _define.oneSimpleBallId },
        { 2, _define.tenSimpleBallId },
        { 3, _define.fiftySimpleBallId },
        { 4, _define.oneSilverBallId },
        { 5, _define.tenSilverBallId },
        { 6, _define.fiftySilverBallId },
        { 7, _define.oneGoldenBallId },
        { 8, _define.tenGoldenBallId },
        { 9, _define.fiftyGoldenBallId },
        { 10, _define.freeCoinsId },
        { 11, _define.smallCoinsPackId },
        { 12, _define.middleCoinsPackId },
        { 13, _define.largeCoinsPackId },
        { 14, _define.lureOneId_free },
        { 15, _define.lureOneId },
        { 16, _define.lureTenId },
        { 17, _define.lureFiftyId },
        { 18, _define.ticketSmallId },
        { 19, _define.ticketMiddlelId },
        { 20, _define.ticketBigId },
        { 21, _define.bundleBeginId },
        { 22, _define.bundleSmallId },
        { 23, _define.bundleMiddleId },
        { 24, _define.bundleLargeId },
        { 25, _define.energySmallId_free },
        { 26, _define.energySmallId },
        { 27, _define.energyMiddlelId},
        { 28, _define.energyBigId},
        { 29, _define.noAdsId}
    };

    /// <summary>
    /// Keyed 1 to 10. The same keys index WheelItemImages and PopupPrizeItemImages. Those two
    /// tables also have a key 0 "unknown" sprite, which has no prize here.
    /// </summary>
    public static readonly Dictionary<int, RewardInfo> FortunePrizes = new Dictionary<int, RewardInfo>();
    public static readonly Dictionary<int, Sprite> WheelItemImages = new Dictionary<int, Sprite>();
    public static readonly Dictionary<int, Sprite> PopupPrizeItemImages = new Dictionary<int, Sprite>();

    /// <summary>
    /// A fixed list of seven display names, held in a readonly field and never modified by this
    /// class.
    /// </summary>
    public static readonly string[] AINames = new string[]
    {"Alice", "Bob", "Charlie", "David", "Ethan", "Fred", "George" };

    /// <summary>
    /// Both arrays are reassigned in InitParams and LoadDefaultData, and LoadData overwrites them
    /// from PlayerPrefs when stored strings exist, taking whatever length was stored. SaveData
    /// writes both back through DataParser.
    /// </summary>
    public static long[] catPushTime = new[] { -1L, -1L, -1L, -1L };
    public static int[] catPushId = new[] { -1, -1, -1, -1 };
    /// <summary>
    /// Set to 43200 in InitParams, the same value given to the COMMON entry of catPushTimeValues.
    /// </summary>
    public static long notifyRepeatTime;


    /// <summary>
    /// Filled in InitParams for COMMON, RARE and EPIC only, each value double the previous one. A
    /// lookup for LEGENDARY or UNIQUE throws KeyNotFoundException.
    /// </summary>
    public static readonly Dictionary<Rarity, long> catPushTimeValues = new Dictionary<Rarity, long>();

    /// <summary>
    /// Not readonly lists that InitParams appends to: 11 achievements and 4 daily quests.
    /// </summary>
    public static List<Achieve> AchieveStore = new List<Achieve>();
    public static List<DailyQuestInfo> QuestStore = new List<DailyQuestInfo>();

    /// <summary>
    /// Saved as 1 or 0. LoadData treats a missing key as true, and LoadDefaultData also sets true.
    /// </summary>
    public static bool availableAd;
    public static bool firstRun;
    public static bool levelUp;
    /// <summary>
    /// Saved inverted: SaveData writes 0 when true, and LoadData reads 0 as true. A missing key
    /// also reads as 0 through GetInt, so it yields true.
    /// </summary>
    public static bool tutorial;
    public static bool playing;
    public static bool isAdvWindowShowed;
    public static bool isLureStanded = false;
    /// <summary>
    /// Saved as a string only when nonzero. A zero value in memory therefore never clears a time
    /// stored earlier.
    /// </summary>
    public static long lastDailyQuestTime;
    /// <summary>
    /// Defaults to 1.0. InitParams reloads it from PlayerPrefs with 1.0 as the fallback, and
    /// SaveData stores it as a float.
    /// </summary>
    public static float Sound = 1.0f;
    public static float tutorialBallRad = 2.5f;
    /// <summary>
    /// Null until InitParams creates it. LoadData, LoadDefaultData and SaveData all write through
    /// it, so none of them can run before InitParams.
    /// </summary>
    public static GameInfo gameInfo;

    /// <summary>
    /// InitParams resets these counters to 0 on each start. Of this group, only sessionCount,
    /// notifyCount and stockDialogCounter are written by SaveData.
    /// </summary>
    public static int playerMenuBannerCounter;
    public static int gameWinBannerCounter;
    public static int mapBannerCounter;
    /// <summary>
    /// LoadDefaultData starts this at 1. LoadData reads it back as stored, and nothing in this
    /// class increments it.
    /// </summary>
    public static int sessionCount;
    public static int notifyCount;
    public static int luredCatsCount;
    public static int wheelOfFortuneGameCount;
    public static int wheelOfFortuneAdCounter;
    public static int stockDialogCounter;

    /// <summary>
    /// InitParams sets currReward back to -1 at startup, so -1 is the value that means no reward
    /// index is pending.
    /// </summary>
    public static bool isRewarded = false;
    public static int currReward = -1;

    /// <summary>
    /// Plain flags with no persistence. They start false and keep whatever other code sets until
    /// the process ends.
    /// </summary>
    public static bool isPvPTimerNeedActivate = false;
    public static bool isShopNeedActivate = false;

    /// <summary>
    /// Entry point for loading everything; calls after the first one return without doing anything.
    /// </summary>
    public static void Init()
    {
        if (!sIsInited)
        {
            // The flag is set before LoadInfo runs. If LoadInfo throws partway through, later Init
            // calls still skip it and the tables stay partly filled.
            sIsInited = true;
            LoadInfo();
        }
    }

    /// <summary>
    /// The call order matters. InitParams must come first, because it creates gameInfo, the
    /// playerBalls dictionary and CatParams, and both load paths write into those.
    /// </summary>
    private static void LoadInfo()
    {
        // IsFirstRun writes its marker at once, so only the very first call on a device returns
        // true.
        firstRun = IsFirstRun();
        // LoadData looks up PvP team ids in CatParams, so the cat table must already be filled,
        // and InitParams does that through LoadCatInfo.
        InitParams();
        if (firstRun)
        {
            LoadDefaultData();
        }
        else
        {
            LoadData();
        }

        // Runs after the progress data loads, because availability depends on the player level set
        // by LoadData or LoadDefaultData (1 on first run).
        CheckOutCatInfo();
        // Loads prefabs, materials, audio and images. Any sprite lookup by name that finds nothing
        // makes First throw, which stops the rest of startup.
        LoadResoures();
        LoadUtils();
    }

    /// <summary>
    /// Writes current progress to PlayerPrefs and flushes at the end. It needs Player.Instance and
    /// gameInfo, so Init must have run first.
    /// </summary>
    public static void SaveData()
    {
        // Unlike most values, Sound is stored as a float, and InitParams reads it back with
        // GetFloat.
        PlayerPrefs.SetFloat(_define.soundKey, Sound);
        PlayerPrefs.SetInt(_define.advInitKey, availableAd ? 1 : 0);

        Player player = Player.Instance;

        // An empty cat dictionary is not written. The previously saved string stays, so clearing
        // the collection in memory does not clear it on disk.
        if (player.GetInfo().playerCatsList.Count >= 1)
        {
            // DataParser turns the id-to-count dictionary into one string, because PlayerPrefs
            // stores only int, float and string values. LoadData reverses this with
            // ReadDictionaryIntInt.
            PlayerPrefs.SetString(_define.playerCatsKey, DataParser.WriteDictionaryIntInt(player.GetInfo().playerCatsList));
        }

        PlayerPrefs.SetInt(_define.levelKey, player.GetInfo().level);
        // Money is held in memory as a Base64Xor-encoded string. It is decoded and parsed to int
        // for storage, and Convert.ToInt32 throws FormatException if the decoded text is not an
        // integer.
        PlayerPrefs.SetInt(_define.moneyKey, System.Convert.ToInt32(Base64Xor.Decode(player.GetInfo().money)));

        // Sex NONE is skipped, so LoadData finds no key and falls back to NONE. A previously saved
        // choice is never replaced by NONE.
        if (player.GetInfo().sex != PlayerSex.NONE)
        {
            PlayerPrefs.SetInt(_define.sexKey, (int)(player.GetInfo().sex));
        }

        // The indexer needs all three ball types in playerBalls. Both load paths add WOOL, SILVER
        // and GOLD, otherwise this line throws KeyNotFoundException.
        PlayerPrefs.SetInt(_define.woolBallKey, System.Convert.ToInt32(Base64Xor.Decode(player.GetInfo().playerBalls[BallType.WOOL])));
        PlayerPrefs.SetInt(_define.silverBallKey, System.Convert.ToInt32(Base64Xor.Decode(player.GetInfo().playerBalls[BallType.SILVER])));
        PlayerPrefs.SetInt(_define.goldBallKey, System.Convert.ToInt32(Base64Xor.Decode(player.GetInfo().playerBalls[BallType.GOLD])));
        PlayerPrefs.SetInt(_define.lureCountKey, System.Convert.ToInt32(Base64Xor.Decode(player.GetInfo().lureCount)));
        PlayerPrefs.SetInt(_define.ticketCountKey, System.Convert.ToInt32(Base64Xor.Decode(player.GetInfo().luckyTicketCount)));

        // Inverted on purpose to pair with LoadData's "== 0" test: a true flag is stored as 0 and
        // read back as true.
        PlayerPrefs.SetInt(_define.tutorialKey, tutorial? 0 : 1);
        // Uses the same inversion as tutorial, so a missing key also loads as true.
        PlayerPrefs.SetInt(_define.freeCoinsWindowShowedKey, isAdvWindowShowed ? 0 : 1);
        PlayerPrefs.SetInt(_define.totalCatsKey, player.GetInfo().totalCatsCount);
        PlayerPrefs.SetInt(_define.totalSessionCount, sessionCount);
        PlayerPrefs.SetInt(_define.energyPotionCountKey, System.Convert.ToInt32(Base64Xor.Decode(player.GetInfo().energyPotionCount)));


        // Only cat ids are persisted, not whole CatInfo values. LoadData rebuilds each team member
        // by looking the id up in CatParams.
        if (Player.Instance.GetInfo().pvpTeam != null && Player.Instance.GetInfo().pvpTeam.Count > 0)
        {
            var tmpData = new List<int>();
            for(int i = 0; i < Player.Instance.GetInfo().pvpTeam.Count; i++)
            {
                tmpData.Add(Player.Instance.GetInfo().pvpTeam[i].id);
            }

            // For example, a team of cats 3 and 17 is stored as the ints 3 and 17 in order, and
            // LoadData appends them back in that order.
            PlayerPrefs.SetString(_define.pvpTeamInfoKey, DataParser.WriteIntMass(tmpData.ToArray()));
        }
        
        // The token and name are written only when non-empty, so an empty value in memory leaves
        // the earlier stored one in place. Both fields must be non-null for Equals to be called.
        if (!Player.Instance.GetInfo().tokenId.Equals(string.Empty))
        {
            PlayerPrefs.SetString(_define.tokenKey, Player.Instance.GetInfo().tokenId);
        }

        if (!Player.Instance.GetInfo().name.Equals(string.Empty))
        {
            PlayerPrefs.SetString(_define.playerNameKey, Player.Instance.GetInfo().name);
        }

        // XP, ball count and next-level XP are always written, even when zero, unlike the time
        // fields below.
        PlayerPrefs.SetInt(_define.xpKey, gameInfo.currentXp);
        PlayerPrefs.SetInt(_define.ballsCountKey, gameInfo.ballsCount);
        PlayerPrefs.SetInt(_define.nextLevelXpKey, gameInfo.nextLevelXp);


        // Times are long values, which do not fit PlayerPrefs' int, so they are stored as decimal
        // strings. A value of 0 is skipped and keeps the stored value.
        if (gameInfo.lastTimePlayed != 0)
        {
            PlayerPrefs.SetString(_define.lastTimeKey, gameInfo.lastTimePlayed.ToString());
        }

        if (gameInfo.lastTimeActive != 0)
        {
            PlayerPrefs.SetString(_define.lastActiveTime, gameInfo.lastTimeActive.ToString());
        }

        if (gameInfo.lastTimeEnergyChecked != 0)
        {
            PlayerPrefs.SetString(_define.energyCheckedTimeKey, gameInfo.lastTimeEnergyChecked.ToString());
        }

        if (lastDailyQuestTime != 0)
        {
            PlayerPrefs.SetString(_define.questTime, lastDailyQuestTime.ToString());
        }

        PlayerPrefs.SetInt(_define.pvpFreeBattlesCount, gameInfo.pvpFreeBattlesCount);
        // Both timers are saved as "lastTimeChecked;currTimerTick". For example, 1700 and 25 give
        // "1700;25", which LoadData splits on ';' back into two longs.
        PlayerPrefs.SetString(_define.pvpTimerInfo, gameInfo.pvpTimerInfo.lastTimeChecked + ";" + gameInfo.pvpTimerInfo.currTimerTick);

        PlayerPrefs.SetString(_define.lureTimerInfo, gameInfo.lureTimerInfo.lastTimeChecked + ";" + gameInfo.lureTimerInfo.currTimerTick);
        
        PlayerPrefs.SetInt(_define.pvpCountKey, gameInfo.pvpBattlesCount);
        // freeMoneyTick and energyValue are always written. energyValue is read back only if the
        // key exists, while freeMoneyTick falls back to GetInt's 0.
        PlayerPrefs.SetInt(_define.timerTickKey, gameInfo.freeMoneyTick);
        PlayerPrefs.SetInt(_define.energyCountKey, gameInfo.energyValue);        

        PlayerPrefs.SetInt(_define.notificationCounterKey, notifyCount);
        // The push time array holds longs, so it uses the Int64 writer, while the id array uses
        // the int writer. LoadData reads each back with the matching reader.
        PlayerPrefs.SetString(_define.catNotificationKey, DataParser.WriteInt64Mass(catPushTime));
        PlayerPrefs.SetString(_define.catNotificationIdKey, DataParser.WriteIntMass(catPushId));

        PlayerPrefs.SetInt(_define.stockDialogCounterKey, stockDialogCounter);

        // Flushes all the Set calls above to storage at once. Without it, the values could be lost
        // if the app stops before Unity saves on its own.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Rebuilds progress from PlayerPrefs on a non-first launch. It uses HasKey fallbacks for keys
    /// that were never written, so data saved before a key existed still loads with sensible
    /// defaults.
    /// </summary>
    private static void LoadData()
    {
        // A missing key means the flag was never saved, and ads are then treated as available.
        if (PlayerPrefs.HasKey(_define.advInitKey))
        {
            availableAd = PlayerPrefs.GetInt(_define.advInitKey) == 1;
        }
        else
        {
            availableAd = true;
        }
        
        // GetInt returns 0 for a missing key, so a missing tutorial key gives true and a missing
        // window key gives isAdvWindowShowed true.
        tutorial = PlayerPrefs.GetInt(_define.tutorialKey) == 0;
        isAdvWindowShowed = PlayerPrefs.GetInt(_define.freeCoinsWindowShowedKey) == 0;

        Player player = Player.Instance;

        // If the key exists, the total is the sum of the per-id counts. For example, the stored
        // pairs {1:2, 5:3} give totalCatsCount 2 + 3 = 5.
        if (PlayerPrefs.HasKey(_define.playerCatsKey))
        {
            player.GetInfo().playerCatsList = DataParser.ReadDictionaryIntInt(PlayerPrefs.GetString(_define.playerCatsKey));

            // Sum over an empty dictionary would also give 0. The branch just makes the empty case
            // explicit.
            if (player.GetInfo().playerCatsList.Values.Count >= 1)
            {
                player.GetInfo().totalCatsCount = player.GetInfo().playerCatsList.Sum(x => x.Value);
            }
            else
            {
                player.GetInfo().totalCatsCount = 0;
            }
        }
        else
        {
            player.GetInfo().playerCatsList = new Dictionary<int, int>();
            player.GetInfo().totalCatsCount = 0;
        }

        if (PlayerPrefs.HasKey(_define.levelKey))
        {
            // If the key is missing, the level is not set here and keeps whatever value the Player
            // info already held.
            player.GetInfo().level = PlayerPrefs.GetInt(_define.levelKey);
        }


        if (PlayerPrefs.HasKey(_define.sexKey))
        {
            player.GetInfo().sex = (PlayerSex)PlayerPrefs.GetInt(_define.sexKey);
        }
        else
        {
            player.GetInfo().sex = PlayerSex.NONE;
        }
        
        // GetInt with a default of 0, so a missing money key yields the encoded string "0".
        player.GetInfo().money = Base64Xor.Encode(PlayerPrefs.GetInt(_define.moneyKey, 0).ToString());

        // With no saved value, the lure count starts at 1, the same as on a first run.
        if (PlayerPrefs.HasKey(_define.lureCountKey))
        {
            player.GetInfo().lureCount = Base64Xor.Encode(PlayerPrefs.GetInt(_define.lureCountKey).ToString());
        }
        else
        {
            player.GetInfo().lureCount = Base64Xor.Encode("1");
        }

        // With no saved value, the ticket count starts at 3, matching LoadDefaultData.
        if (PlayerPrefs.HasKey(_define.ticketCountKey))
        {
            player.GetInfo().luckyTicketCount = Base64Xor.Encode(PlayerPrefs.GetInt(_define.ticketCountKey).ToString());
        }
        else
        {
            player.GetInfo().luckyTicketCount = Base64Xor.Encode("3");
        }

        // If this key is missing, energyPotionCount keeps the encoded "0" set by InitParams, not
        // the 10 a first run gives.
        if (PlayerPrefs.HasKey(_define.energyPotionCountKey))
        {
            player.GetInfo().energyPotionCount = Base64Xor.Encode(PlayerPrefs.GetInt(_define.energyPotionCountKey).ToString());
        }

        // These Adds go into the empty dictionary InitParams created just before. Missing keys
        // read as 0 balls, and running this twice would throw on the duplicate keys.
        player.GetInfo().playerBalls.Add(BallType.WOOL, Base64Xor.Encode(PlayerPrefs.GetInt(_define.woolBallKey).ToString()));
        player.GetInfo().playerBalls.Add(BallType.SILVER, Base64Xor.Encode(PlayerPrefs.GetInt(_define.silverBallKey).ToString()));
        player.GetInfo().playerBalls.Add(BallType.GOLD, Base64Xor.Encode(PlayerPrefs.GetInt(_define.goldBallKey).ToString()));

        // GetString returns an empty string for a missing key, so the name is never null after
        // this.
        player.GetInfo().name = PlayerPrefs.GetString(_define.playerNameKey);

         if (PlayerPrefs.HasKey(_define.pvpTeamInfoKey))
         {
             // Appends to an existing pvpTeam list without creating or clearing it first. Each
             // stored id must match a CatParams entry, or First throws InvalidOperationException
             // and loading stops.
             var tmpData = DataParser.ReadIntMass(PlayerPrefs.GetString(_define.pvpTeamInfoKey)).ToList();

             for (int i = 0; i < tmpData.Count; i++)
             {
                 // The lambda captures the loop variable i, but First runs the query right away,
                 // so each lookup uses the current i.
                 player.GetInfo().pvpTeam.Add(CatParams.Where(x => x.id == tmpData[i]).First());
             }
         }

        if (PlayerPrefs.HasKey(_define.tokenKey))
        {
            player.GetInfo().tokenId = PlayerPrefs.GetString(_define.tokenKey);
        }

        if (PlayerPrefs.HasKey(_define.ballsCountKey))
        {
            gameInfo.ballsCount = PlayerPrefs.GetInt(_define.ballsCountKey);
        }

        if (PlayerPrefs.HasKey(_define.xpKey))
        {
            gameInfo.currentXp = PlayerPrefs.GetInt(_define.xpKey);
        }

        if (PlayerPrefs.HasKey(_define.nextLevelXpKey))
        {
            gameInfo.nextLevelXp = PlayerPrefs.GetInt(_define.nextLevelXpKey);
        }

        if (PlayerPrefs.HasKey(_define.energyCountKey))
        {
            gameInfo.energyValue = PlayerPrefs.GetInt(_define.energyCountKey);
        }

        if (PlayerPrefs.HasKey(_define.energyCheckedTimeKey))
        {
            // Stored as a decimal string by SaveData. Convert.ToInt64 throws FormatException if
            // the stored text is not a valid long.
            gameInfo.lastTimeEnergyChecked = System.Convert.ToInt64(PlayerPrefs.GetString(_define.energyCheckedTimeKey));
        }
        else
        {
            // Explicitly zeroed when absent. lastTimeActive and lastTimePlayed instead keep their
            // GameInfo defaults when their keys are missing.
            gameInfo.lastTimeEnergyChecked = 0;
        } 

        if (PlayerPrefs.HasKey(_define.lastActiveTime))
        {
            gameInfo.lastTimeActive = System.Convert.ToInt64(PlayerPrefs.GetString(_define.lastActiveTime));
        }

        if (PlayerPrefs.HasKey(_define.lastTimeKey))
        {
            gameInfo.lastTimePlayed = System.Convert.ToInt64(PlayerPrefs.GetString(_define.lastTimeKey));
        }

        if (PlayerPrefs.HasKey(_define.questTime))
        {
            // Left unchanged if the key is absent, so the static keeps its prior value; on a fresh
            // process that is the field default 0.
            lastDailyQuestTime = System.Convert.ToInt64(PlayerPrefs.GetString(_define.questTime));
        }

        // No HasKey check here, so a missing key gives 0 ticks.
        gameInfo.freeMoneyTick =  PlayerPrefs.GetInt(_define.timerTickKey);

        // A missing PvP count falls back to 10 battles and a missing free count to 3, the same
        // values LoadDefaultData uses.
        if (PlayerPrefs.HasKey(_define.pvpCountKey))
        {
            gameInfo.pvpBattlesCount = PlayerPrefs.GetInt(_define.pvpCountKey);
        }
        else
        {
            gameInfo.pvpBattlesCount = 10;
        }

        if (PlayerPrefs.HasKey(_define.pvpFreeBattlesCount))
        {
            gameInfo.pvpFreeBattlesCount = PlayerPrefs.GetInt(_define.pvpFreeBattlesCount);
        }
        else
        {
            gameInfo.pvpFreeBattlesCount = 3;
        }

        // Both timers are zeroed before the optional reads, so a missing key leaves 0;0 rather
        // than values from earlier code.
        gameInfo.pvpTimerInfo.lastTimeChecked = 0;
        gameInfo.pvpTimerInfo.currTimerTick = 0;

        gameInfo.lureTimerInfo.lastTimeChecked = 0;
        gameInfo.lureTimerInfo.currTimerTick = 0;

        if (PlayerPrefs.HasKey(_define.pvpTimerInfo))
        {
            // For example, "1700;25" splits into ["1700", "25"]. A string without ';' has no index
            // 1, so reading it throws IndexOutOfRangeException.
            var pvpTimerData = PlayerPrefs.GetString(_define.pvpTimerInfo).Split(';');
            gameInfo.pvpTimerInfo.lastTimeChecked = System.Convert.ToInt64(pvpTimerData[0]);
            gameInfo.pvpTimerInfo.currTimerTick = System.Convert.ToInt64(pvpTimerData[1]);
        }

        if (PlayerPrefs.HasKey(_define.lureTimerInfo))
        {
            var lureTimerData = PlayerPrefs.GetString(_define.lureTimerInfo).Split(';');
            gameInfo.lureTimerInfo.lastTimeChecked = System.Convert.ToInt64(lureTimerData[0]);
            gameInfo.lureTimerInfo.currTimerTick = System.Convert.ToInt64(lureTimerData[1]);
        }

        // Read as stored; a missing key gives 0.
        sessionCount = PlayerPrefs.GetInt(_define.totalSessionCount);

        if (PlayerPrefs.HasKey(_define.notificationCounterKey))
        {
            notifyCount = PlayerPrefs.GetInt(_define.notificationCounterKey);
        }

        if (PlayerPrefs.HasKey(_define.catNotificationKey))
        {
            // Replaces the array InitParams set with whatever length was saved. Code that indexes
            // into it must check its Length.
            catPushTime = DataParser.ReadInt64Mass(PlayerPrefs.GetString(_define.catNotificationKey));
        }

        if (PlayerPrefs.HasKey(_define.catNotificationIdKey))
        {
            catPushId = DataParser.ReadIntMass(PlayerPrefs.GetString(_define.catNotificationIdKey));
        }

        if (PlayerPrefs.HasKey(_define.stockDialogCounterKey))
        {
            stockDialogCounter = PlayerPrefs.GetInt(_define.stockDialogCounterKey);
        }
    }

    /// <summary>
    /// Sets starting values for a brand-new player. Fields not set here keep what InitParams gave
    /// them, for example energyValue 0 and a fresh lureTimerInfo.
    /// </summary>
    private static void LoadDefaultData()
    {
        availableAd = true;
        catPushTime = new[] {-1L, -1L, -2L};
        catPushId = new[] {-1, -1, -1, -1};
        notifyCount = 0;
        lastDailyQuestTime = 0;

        sessionCount = 1;
        // true here is later saved as 0, following the inverted tutorial encoding in SaveData.
        tutorial = true;

        Player player = Player.Instance;

        player.GetInfo().name = string.Empty;
        player.GetInfo().sex = PlayerSex.NONE;
        player.GetInfo().level = 1;
        // Counts are stored as Base64Xor-encoded decimal strings, the same form SaveData decodes
        // and LoadData re-encodes.
        player.GetInfo().money = Base64Xor.Encode("0");

        player.GetInfo().lureCount = Base64Xor.Encode("1");
        player.GetInfo().luckyTicketCount = Base64Xor.Encode("3");
        // A new player gets 10 energy potions, while a returning player with no saved key gets the
        // 0 set in InitParams.
        player.GetInfo().energyPotionCount = Base64Xor.Encode("10");

        // Replaces the dictionary InitParams created, and then adds the three ball types that
        // SaveData later indexes directly.
        player.GetInfo().playerBalls = new Dictionary<BallType, string>();
        // A first run starts with 30 WOOL balls and no SILVER or GOLD.
        player.GetInfo().playerBalls.Add(BallType.WOOL, Base64Xor.Encode("30"));
        player.GetInfo().playerBalls.Add(BallType.SILVER, Base64Xor.Encode("0"));
        player.GetInfo().playerBalls.Add(BallType.GOLD, Base64Xor.Encode("0"));

        player.GetInfo().playerCatsList = new Dictionary<int, int>();
        player.GetInfo().totalCatsCount = 0;

        // The lure timer and energy values are not reset here; they keep the zeroed values set in
        // InitParams.
        gameInfo.currentXp = 0;
        gameInfo.lastTimeActive = 0;
        gameInfo.lastTimePlayed = 0;
        gameInfo.freeMoneyTick = 0;
        gameInfo.pvpBattlesCount = 10;
        gameInfo.pvpFreeBattlesCount = 3;
        gameInfo.pvpTimerInfo.lastTimeChecked = 0;
        gameInfo.pvpTimerInfo.currTimerTick = 0;
    }

    /// <summary>
    /// Returns true only when the marker key is absent, and writes the key right away. The
    /// first-run state is therefore consumed even if the game never reaches SaveData.
    /// </summary>
    private static bool IsFirstRun()
    {
        if (PlayerPrefs.HasKey(_define.firstRunKey))
        {
            return false;
        }

        PlayerPrefs.SetInt(_define.firstRunKey, 0);
        // Saves at once, so a crash before the first SaveData still makes the next launch take the
        // LoadData path, with its HasKey defaults.
        PlayerPrefs.Save();
        return true;
    }

    /// <summary>
    /// Resets runtime state and builds every fixed table. It uses Add throughout, so it relies on
    /// Init's guard to run once per process.
    /// </summary>
    private static void InitParams()
    {
        Sound = PlayerPrefs.GetFloat(_define.soundKey, 1.0f);

        currReward = -1;

        Player player = Player.Instance;

        // Creates an empty ball dictionary for LoadData to fill. LoadDefaultData replaces it with
        // its own instance.
        player.GetInfo().playerBalls = new Dictionary<BallType, string>();
        player.GetInfo().lureCount = Base64Xor.Encode("0");
        player.GetInfo().energyPotionCount = Base64Xor.Encode("0");

        // A new GameInfo is created here, before either load path, which both assign its fields.
        // Its two timer objects are created a few lines below.
        gameInfo = new GameInfo();
        gameInfo.currentCatId = 1;
        gameInfo.currentSelectedCatId = 1;
        gameInfo.currentBall = BallType.WOOL;
        // Starts with an empty map of spawned items and the player at the origin. None of these
        // position values is persisted by SaveData.
        gameInfo.spawnedItemsList = new Dictionary<Vector2, List<SpawnItemInfo>>();
        gameInfo.playerPos = Vector2.zero;
        gameInfo.energyValue = 0;
        gameInfo.lastTimeEnergyChecked = 0;
        gameInfo.pvpFreeBattlesCount = 0;
        gameInfo.pvpBattlesCount = 0;
        gameInfo.pvpTimerInfo = new TimerInfo();
        gameInfo.lureTimerInfo = new TimerInfo();

        gameWinBannerCounter = 0;
        playerMenuBannerCounter = 0;
        mapBannerCounter = 0;
        stockDialogCounter = 0;
        notifyCount = 0;       

        levelUp = false;

        playing = false;
        isAdvWindowShowed = false;
        wheelOfFortuneGameCount = 0;
    
        // CatParams and BallParams must be filled here, before LoadData looks up PvP team ids and
        // CheckOutCatInfo reads levelOpen.
        LoadCatInfo();
        LoadBallInfo();

        // Each rarity's value is twice the one before: 43200, 86400, 172800.
        catPushTimeValues.Add(Rarity.COMMON, 43200L);
        catPushTimeValues.Add(Rarity.RARE, 86400L);
        catPushTimeValues.Add(Rarity.EPIC, 172800L);
        notifyRepeatTime = 43200L;

        // Sets the same starting arrays as LoadDefaultData. On a returning launch, LoadData
        // overwrites them when saved strings exist.
        catPushTime = new[] {-1L, -1L, -2L};
        catPushId = new[] {-1, -1, -1, -1};
        // For COINS ball packs, the first number grows with the count: WOOL 10 for 1, 90 for 10
        // and 400 for 50, which works out to 10, 9 and 8 per ball.
        PurchaseItemInfo.Add(_define.oneSimpleBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.WOOL, 10, 1));
        PurchaseItemInfo.Add(_define.tenSimpleBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.WOOL, 90, 10));
        PurchaseItemInfo.Add(_define.fiftySimpleBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.WOOL, 400, 50));
        // SILVER follows the same pattern at five times the WOOL rate: 50 for 1, 450 for 10, 2000
        // for 50.
        PurchaseItemInfo.Add(_define.oneSilverBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.SILVER, 50, 1));
        PurchaseItemInfo.Add(_define.tenSilverBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.SILVER, 450, 10));
        PurchaseItemInfo.Add(_define.fiftySilverBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.SILVER, 2000, 50));
        PurchaseItemInfo.Add(_define.oneGoldenBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.GOLD, 1000, 1));

        // The MONEY gold packs carry 0 in the cost slot and 5 or 25 as the count, even though
        // their ids are the ten and fifty golden ball ids.
        PurchaseItemInfo.Add(_define.tenGoldenBallId, new BallPurchaseInfo(CostType.MONEY, PurchaseType.BALL, BallType.GOLD, 0, 5));

        PurchaseItemInfo.Add(_define.fiftyGoldenBallId, new BallPurchaseInfo(CostType.MONEY, PurchaseType.BALL, BallType.GOLD, 0, 25));

        // Coin packs give 500, 2000 and 10000 coins, with 0 in the cost slot as for every MONEY
        // entry.
        PurchaseItemInfo.Add(_define.smallCoinsPackId, new MoneyPurchaseInfo(CostType.MONEY, PurchaseType.COINS, 0, 500));
        PurchaseItemInfo.Add(_define.middleCoinsPackId, new MoneyPurchaseInfo(CostType.MONEY, PurchaseType.COINS, 0, 2000));
        PurchaseItemInfo.Add(_define.largeCoinsPackId, new MoneyPurchaseInfo(CostType.MONEY, PurchaseType.COINS, 0, 10000));

        // lureOneId_free is priced in coins (2000 for 1 lure), while the other lure entries are
        // MONEY with 0 in the cost slot.
        PurchaseItemInfo.Add(_define.lureOneId_free, new CountableItemPurchaseInfo(CostType.COINS, PurchaseType.LURE, 2000, 1));
        PurchaseItemInfo.Add(_define.lureOneId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.LURE, 0, 1));
        PurchaseItemInfo.Add(_define.lureTenId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.LURE, 0, 10));
        PurchaseItemInfo.Add(_define.lureFiftyId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.LURE, 0, 50));

        // Ticket packs give 5, 30 and 100 tickets.
        PurchaseItemInfo.Add(_define.ticketSmallId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.TICKET, 0, 5));
        PurchaseItemInfo.Add(_define.ticketMiddlelId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.TICKET, 0, 30));
        PurchaseItemInfo.Add(_define.ticketBigId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.TICKET, 0, 100));

        // Each bundle is a list of inner purchases with CostType.NONE, so they are granted as part
        // of the outer MONEY purchase rather than charged on their own.
        PurchaseItemInfo.Add(_define.bundleBeginId, new BundleItemPurchaseInfo(CostType.MONEY, PurchaseType.BUNDLE, new List<PurchaseInfo>
                                                            {
                                                                new MoneyPurchaseInfo(CostType.NONE, PurchaseType.COINS, 0, 500),
                                                                new BallPurchaseInfo(CostType.NONE, PurchaseType.BALL, BallType.GOLD, 0, 5),
                                                                new CountableItemPurchaseInfo(CostType.NONE, PurchaseType.LURE, 0, 2)
                                                            }));
        PurchaseItemInfo.Add(_define.bundleSmallId, new BundleItemPurchaseInfo(CostType.MONEY, PurchaseType.BUNDLE, new List<PurchaseInfo>
                                                            {
                                                                new MoneyPurchaseInfo(CostType.NONE, PurchaseType.COINS, 0, 1000),
                                                                new BallPurchaseInfo(CostType.NONE, PurchaseType.BALL, BallType.GOLD, 0, 10),
                                                                new CountableItemPurchaseInfo(CostType.NONE, PurchaseType.LURE, 0, 5)
                                                            }));
        PurchaseItemInfo.Add(_define.bundleMiddleId, new BundleItemPurchaseInfo(CostType.MONEY, PurchaseType.BUNDLE, new List<PurchaseInfo>
                                                            {
                                                                new MoneyPurchaseInfo(CostType.NONE, PurchaseType.COINS, 0, 5000),
                                                                new BallPurchaseInfo(CostType.NONE, PurchaseType.BALL, BallType.GOLD, 0, 20),
                                                                new CountableItemPurchaseInfo(CostType.NONE, PurchaseType.LURE, 0, 10)
                                                            }));
        PurchaseItemInfo.Add(_define.bundleLargeId, new BundleItemPurchaseInfo(CostType.MONEY, PurchaseType.BUNDLE, new List<PurchaseInfo>
                                                            {
                                                                new MoneyPurchaseInfo(CostType.NONE, PurchaseType.COINS, 0, 20000),
                                                                new BallPurchaseInfo(CostType.NONE, PurchaseType.BALL, BallType.GOLD, 0, 50),
                                                                new CountableItemPurchaseInfo(CostType.NONE, PurchaseType.LURE, 0, 50)
                                                            }));

        // As with lures, energySmallId_free is bought with coins (500 for 1 potion), and the rest
        // are MONEY packs of 5, 10 and 50.
        PurchaseItemInfo.Add(_define.energySmallId_free, new CountableItemPurchaseInfo(CostType.COINS, PurchaseType.ENERGY_POTIONS, 500, 1));
        PurchaseItemInfo.Add(_define.energySmallId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.ENERGY_POTIONS, 0, 5));
        PurchaseItemInfo.Add(_define.energyMiddlelId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.ENERGY_POTIONS, 0, 10));
        PurchaseItemInfo.Add(_define.energyBigId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.ENERGY_POTIONS, 0, 50));

        // The lambda body runs only when the purchase action is invoked, so
        // AdManager.GetInstance() is resolved at purchase time, not during Init.
        PurchaseItemInfo.Add(_define.noAdsId, new ActionPurchaseInfo(CostType.MONEY, PurchaseType.ACTION, 0, () =>
        {
            Advertise.AdManager.GetInstance().TurnOffAdv();
        }));

        PurchaseItemInfo.Add(_define.freeCoinsId, new ActionPurchaseInfo(CostType.ACTION, PurchaseType.ACTION, 0, () =>
        {
            // Shows a rewarded video and passes GetFreeCoins as its callback. The ShopController
            // singleton is looked up only when this action fires.
            Advertise.AdCernel.GetInstance().ShowVideo(AdType.REWARDED_VIDEO, ShopController.GetInstance().GetFreeCoins, null, null);
        }));

        // Keys come in pairs with equal values: 1 and 2 give 4 cats, 8 balls and 20 coins; 3 and 4
        // give 2, 4 and 16; then 5 gives 1, 1 and 12; and 6 gives 1, 1 and 8.
        MapItemsBalanceInfo.Add(1, new MapItemInfo 
        { 
            cats = 4, 
            balls = 8,
            coins = 20,
        });

        MapItemsBalanceInfo.Add(2, new MapItemInfo 
        { 
            cats = 4, 
            balls = 8,
            coins = 20,
        });

        MapItemsBalanceInfo.Add(3, new MapItemInfo
        { 
            cats = 2, 
            balls = 4,
            coins = 16,
        });

        MapItemsBalanceInfo.Add(4, new MapItemInfo 
        { 
            cats = 2, 
            balls = 4,
            coins = 16,
        });

        MapItemsBalanceInfo.Add(5, new MapItemInfo 
        { 
            cats = 1, 
            balls = 1,
            coins = 12,
        });   

        MapItemsBalanceInfo.Add(6, new MapItemInfo 
        { 
            cats = 1, 
            balls = 1,
            coins = 8,
        });   

        // Ids 1 to 8 are SimpleAchive entries with BASE delay: one action type, a target count,
        // and a ball reward. For example, id 4 needs 500 SPEND_BALL actions and gives 10 SILVER
        // balls.
        AchieveStore.Add(new SimpleAchive(1, AchieveTimeDelay.BASE, 0, PlayerAction.SPEND_GOLDEN_BALL, 1, new AchieveReward { typeOfBall = BallType.WOOL, ballsCount = 50 }, false));
        AchieveStore.Add(new SimpleAchive(2, AchieveTimeDelay.BASE, 0, PlayerAction.SPEND_SILVER_BALL, 1, new AchieveReward { typeOfBall = BallType.WOOL, ballsCount = 10 }, false));
        AchieveStore.Add(new SimpleAchive(3, AchieveTimeDelay.BASE, 0, PlayerAction.SPEND_BALL, 30, new AchieveReward { typeOfBall = BallType.WOOL, ballsCount = 30 }, false));
        AchieveStore.Add(new SimpleAchive(4, AchieveTimeDelay.BASE, 0, PlayerAction.SPEND_BALL, 500, new AchieveReward { typeOfBall = BallType.SILVER, ballsCount = 10 }, false));
        AchieveStore.Add(new SimpleAchive(5, AchieveTimeDelay.BASE, 0, PlayerAction.SPEND_BALL, 2000, new AchieveReward { typeOfBall = BallType.GOLD, ballsCount = 5 }, false));
        AchieveStore.Add(new SimpleAchive(6, AchieveTimeDelay.BASE, 0, PlayerAction.CATCH_CAT, 1, new AchieveReward { typeOfBall = BallType.WOOL, ballsCount = 5 }, false));
        AchieveStore.Add(new SimpleAchive(7, AchieveTimeDelay.BASE, 0, PlayerAction.CATCH_CAT, 40, new AchieveReward { typeOfBall = BallType.SILVER, ballsCount = 5 }, false));
        AchieveStore.Add(new SimpleAchive(8, AchieveTimeDelay.BASE, 0, PlayerAction.CATCH_CAT, 200, new AchieveReward { typeOfBall = BallType.GOLD, ballsCount = 5 }, false));
        // Ids 9 and 10 track two actions together. Both start from a map of zeros and target
        // CATCH_CAT 1 with CATCH_ATTEMPT 1 for id 9, or CATCH_ATTEMPT 10 for id 10.
        AchieveStore.Add(new ComplexAchive(9, AchieveTimeDelay.TIME, 0, new Dictionary<PlayerAction, int> { { PlayerAction.CATCH_CAT, 0 }, { PlayerAction.CATCH_ATTEMPT, 0 } }, new Dictionary<PlayerAction, int> { { PlayerAction.CATCH_CAT, 1 }, { PlayerAction.CATCH_ATTEMPT, 1 } }, 1, new AchieveReward { typeOfBall = BallType.WOOL, ballsCount = 10 }, false));
        AchieveStore.Add(new ComplexAchive(10, AchieveTimeDelay.TIME, 0, new Dictionary<PlayerAction, int> { { PlayerAction.CATCH_CAT, 0 }, { PlayerAction.CATCH_ATTEMPT, 0 } }, new Dictionary<PlayerAction, int> { { PlayerAction.CATCH_CAT, 1 }, { PlayerAction.CATCH_ATTEMPT, 10 } }, 1, new AchieveReward { typeOfBall = BallType.SILVER, ballsCount = 1 }, false));
        // Id 11 is the only achievement with a nonzero time value, 43200, the same number used as
        // notifyRepeatTime.
        AchieveStore.Add(new SimpleAchive(11, AchieveTimeDelay.TIME, 43200, PlayerAction.CATCH_CAT, 50, new AchieveReward { typeOfBall = BallType.GOLD, ballsCount = 5 }, false));

        // All four daily quests give 3 SILVER balls and differ only in the action and the count
        // needed, 50 or 10.
        QuestStore.Add(new DailyQuestInfo { id = 1, act = PlayerAction.SPEND_BALL, necessCount = 50, reward = new DailyQuestReward { rewardCount = 3, rewardType = BallType.SILVER } });
        QuestStore.Add(new DailyQuestInfo { id = 2, act = PlayerAction.FIND_BALL, necessCount = 10, reward = new DailyQuestReward { rewardCount = 3, rewardType = BallType.SILVER } });
        QuestStore.Add(new DailyQuestInfo { id = 3, act = PlayerAction.FIND_MONEY, necessCount = 10, reward = new DailyQuestReward { rewardCount = 3, rewardType = BallType.SILVER } });
        QuestStore.Add(new DailyQuestInfo { id = 4, act = PlayerAction.CATCH_CAT, necessCount = 10, reward = new DailyQuestReward { rewardCount = 3, rewardType = BallType.SILVER } });

        // Keys 1 to 10 match the wheel and popup sprite keys. Keys 1 to 3 are WOOL amounts 1, 5
        // and 10, and keys 8 to 10 are coin amounts 10, 50 and 100.
        FortunePrizes.Add(1, new BallRewardInfo(PurchaseType.BALL, BallType.WOOL, 1));
        FortunePrizes.Add(2, new BallRewardInfo(PurchaseType.BALL, BallType.WOOL, 5));
        FortunePrizes.Add(3, new BallRewardInfo(PurchaseType.BALL, BallType.WOOL, 10));
        FortunePrizes.Add(4, new BallRewardInfo(PurchaseType.BALL, BallType.SILVER, 1));
        FortunePrizes.Add(5, new BallRewardInfo(PurchaseType.BALL, BallType.GOLD, 1));
        FortunePrizes.Add(6, new CountableItemRewardInfo(PurchaseType.ENERGY_POTIONS, 1));
        FortunePrizes.Add(7, new CountableItemRewardInfo(PurchaseType.LURE, 1));
        FortunePrizes.Add(8, new CountableItemRewardInfo(PurchaseType.COINS, 10));
        FortunePrizes.Add(9, new CountableItemRewardInfo(PurchaseType.COINS, 50));
        FortunePrizes.Add(10, new CountableItemRewardInfo(PurchaseType.COINS, 100));
    }

    /// <summary>
    /// Recomputes the available flag of every non-UNIQUE cat from the current player level. Callers
    /// can run it again after a level change.
    /// </summary>
    public static void CheckOutCatInfo()
    {
        int lvl = Player.Instance.GetInfo().level;

        for (int i = 0; i < CatParams.Count; i++)
        {
            var item = CatParams[i];
            // UNIQUE cats are skipped, so they keep the false set in LoadCatInfo whatever the
            // level is.
            if (item.rarity != Rarity.UNIQUE)
            {
                // For example, at level 5 a cat with levelOpen 1 becomes available and one with
                // levelOpen 10 does not. From level 10 on, every non-UNIQUE cat is available,
                // since no entry needs more than 10.
                item.available = (lvl >= item.levelOpen);
                // Writing item back is needed when CatInfo is a value type, because the list
                // indexer returns a copy. For a reference type it stores the same object again.
                CatParams[i] = item;
            }
        }
    }

    /// <summary>
    /// Adds 65 cats with ids 1 to 65 in order. Ids 1 to 25 run COMMON (1-10), RARE (11-15), EPIC
    /// (16-20) and LEGENDARY (21-25), and the levelOpen values alternate between 1 and 10.
    /// </summary>
    private static void LoadCatInfo()
    {
        CatParams.Add(new CatInfo { id = 1, available = true, agility = 1, catchTime = 36.0f, catchCircle = 1.37f, rarity = Rarity.COMMON, levelOpen = 1, xp = 33, stength = 32 });
        CatParams.Add(new CatInfo { id = 2, available = true, agility = 2, catchTime = 43.0f, catchCircle = 1.44f, rarity = Rarity.COMMON, levelOpen = 10, xp = 24, stength = 23 });
        CatParams.Add(new CatInfo { id = 3, available = true, agility = 1, catchTime = 35.0f, catchCircle = 1.4f, rarity = Rarity.COMMON, levelOpen = 1, xp = 34, stength = 24 });
        CatParams.Add(new CatInfo { id = 4, available = true, agility = 2, catchTime = 43.0f, catchCircle = 1.54f, rarity = Rarity.COMMON, levelOpen = 10, xp = 19, stength = 18 });
        CatParams.Add(new CatInfo { id = 5, available = true, agility = 1, catchTime = 41.0f, catchCircle = 1.4f, rarity = Rarity.COMMON, levelOpen = 1, xp = 25, stength = 25 });
        CatParams.Add(new CatInfo { id = 6, available = true, agility = 1, catchTime = 34.0f, catchCircle = 1.5f, rarity = Rarity.COMMON, levelOpen = 10, xp = 31, stength = 30 });
        CatParams.Add(new CatInfo { id = 7, available = true, agility = 2, catchTime = 35.0f, catchCircle = 1.27f, rarity = Rarity.COMMON, levelOpen = 1, xp = 48, stength = 51 });
        CatParams.Add(new CatInfo { id = 8, available = true, agility = 1, catchTime = 34.0f, catchCircle = 1.17f, rarity = Rarity.COMMON, levelOpen = 10, xp = 47, stength = 47 });
        CatParams.Add(new CatInfo { id = 9, available = true, agility = 2, catchTime = 34.0f, catchCircle = 1.30f, rarity = Rarity.COMMON, levelOpen = 1, xp = 47, stength = 48 });
        CatParams.Add(new CatInfo { id = 10, available = true, agility = 1, catchTime = 32.0f, catchCircle = 1.17f, rarity = Rarity.COMMON, levelOpen = 10, xp = 44, stength = 43 });
        CatParams.Add(new CatInfo { id = 11, available = true, agility = 2, catchTime = 32.0f, catchCircle = 1.37f, rarity = Rarity.RARE, levelOpen = 1, xp = 42, stength = 41 });
        CatParams.Add(new CatInfo { id = 12, available = true, agility = 3, catchTime = 30.0f, catchCircle = 1.30f, rarity = Rarity.RARE, levelOpen = 10, xp = 66, stength = 67 });
        CatParams.Add(new CatInfo { id = 13, available = true, agility = 2, catchTime = 25.0f, catchCircle = 1.17f, rarity = Rarity.RARE, levelOpen = 1, xp = 63, stength = 63 });
        CatParams.Add(new CatInfo { id = 14, available = true, agility = 3, catchTime = 20.0f, catchCircle = 1.30f, rarity = Rarity.RARE, levelOpen = 10, xp = 44, stength = 44 });
        CatParams.Add(new CatInfo { id = 15, available = true, agility = 3, catchTime = 18.0f, catchCircle = 1.20f, rarity = Rarity.RARE, levelOpen = 1, xp = 66, stength = 68 });
        CatParams.Add(new CatInfo { id = 16, available = true, agility = 4, catchTime = 18.0f, catchCircle = 1.17f, rarity = Rarity.EPIC, levelOpen = 10, xp = 60, stength = 60 });
        CatParams.Add(new CatInfo { id = 17, available = true, agility = 5, catchTime = 18.0f, catchCircle = 1.10f, rarity = Rarity.EPIC, levelOpen = 1, xp = 64, stength = 65 });
        CatParams.Add(new CatInfo { id = 18, available = true, agility = 6, catchTime = 16.0f, catchCircle = 1.17f, rarity = Rarity.EPIC, levelOpen = 10, xp = 56, stength = 56 });
        CatParams.Add(new CatInfo { id = 19, available = true, agility = 7, catchTime = 16.0f, catchCircle = 1.27f, rarity = Rarity.EPIC, levelOpen = 1, xp = 78, stength = 78 });
        CatParams.Add(new CatInfo { id = 20, available = true, agility = 8, catchTime = 16.0f, catchCircle = 0.97f, rarity = Rarity.EPIC, levelOpen = 10, xp = 83, stength = 83 });
        CatParams.Add(new CatInfo { id = 21, available = true, agility = 10, catchTime = 14.0f, catchCircle = 1.20f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 84, stength = 96 });
        CatParams.Add(new CatInfo { id = 22, available = true, agility = 12, catchTime = 14.0f, catchCircle = 1.24f, rarity = Rarity.LEGENDARY, levelOpen = 10, xp = 101, stength = 101 });
        CatParams.Add(new CatInfo { id = 23, available = true, agility = 14, catchTime = 12.0f, catchCircle = 1.17f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 101, stength = 105 });
        CatParams.Add(new CatInfo { id = 24, available = true, agility = 16, catchTime = 12.0f, catchCircle = 1.10f, rarity = Rarity.LEGENDARY, levelOpen = 10, xp = 110, stength = 130 });
        CatParams.Add(new CatInfo { id = 25, available = true, agility = 18, catchTime = 10.0f, catchCircle = 0.90f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 142, stength = 160 });
        // Ids 26 to 50 repeat the agility, catchTime, catchCircle, rarity and xp of the cat 25 ids
        // earlier. Their levelOpen is swapped between 1 and 10, and their stength differs by a few
        // points.
        CatParams.Add(new CatInfo { id = 26, available = true, agility = 1, catchTime = 36.0f, catchCircle = 1.37f, rarity = Rarity.COMMON, levelOpen = 10, xp = 33, stength = 33 });
        CatParams.Add(new CatInfo { id = 27, available = true, agility = 2, catchTime = 43.0f, catchCircle = 1.44f, rarity = Rarity.COMMON, levelOpen = 1, xp = 24, stength = 24 });
        CatParams.Add(new CatInfo { id = 28, available = true, agility = 1, catchTime = 35.0f, catchCircle = 1.4f, rarity = Rarity.COMMON, levelOpen = 10, xp = 34, stength = 35 });
        CatParams.Add(new CatInfo { id = 29, available = true, agility = 2, catchTime = 43.0f, catchCircle = 1.54f, rarity = Rarity.COMMON, levelOpen = 1, xp = 19, stength = 19 });
        CatParams.Add(new CatInfo { id = 30, available = true, agility = 1, catchTime = 41.0f, catchCircle = 1.4f, rarity = Rarity.COMMON, levelOpen = 10, xp = 25, stength = 26 });
        CatParams.Add(new CatInfo { id = 31, available = true, agility = 1, catchTime = 34.0f, catchCircle = 1.5f, rarity = Rarity.COMMON, levelOpen = 1, xp = 31, stength = 31 });
        CatParams.Add(new CatInfo { id = 32, available = true, agility = 2, catchTime = 35.0f, catchCircle = 1.27f, rarity = Rarity.COMMON, levelOpen = 10, xp = 48, stength = 52 });
        CatParams.Add(new CatInfo { id = 33, available = true, agility = 1, catchTime = 34.0f, catchCircle = 1.17f, rarity = Rarity.COMMON, levelOpen = 1, xp = 47, stength = 49 });
        CatParams.Add(new CatInfo { id = 34, available = true, agility = 2, catchTime = 34.0f, catchCircle = 1.30f, rarity = Rarity.COMMON, levelOpen = 10, xp = 47, stength = 50 });
        CatParams.Add(new CatInfo { id = 35, available = true, agility = 1, catchTime = 32.0f, catchCircle = 1.17f, rarity = Rarity.COMMON, levelOpen = 1, xp = 44, stength = 45 });
        CatParams.Add(new CatInfo { id = 36, available = true, agility = 2, catchTime = 32.0f, catchCircle = 1.37f, rarity = Rarity.RARE, levelOpen = 10, xp = 42, stength = 43 });
        CatParams.Add(new CatInfo { id = 37, available = true, agility = 3, catchTime = 30.0f, catchCircle = 1.30f, rarity = Rarity.RARE, levelOpen = 1, xp = 66, stength = 69 });
        CatParams.Add(new CatInfo { id = 38, available = true, agility = 2, catchTime = 25.0f, catchCircle = 1.17f, rarity = Rarity.RARE, levelOpen = 10, xp = 63, stength = 64 });
        CatParams.Add(new CatInfo { id = 39, available = true, agility = 3, catchTime = 20.0f, catchCircle = 1.30f, rarity = Rarity.RARE, levelOpen = 1, xp = 44, stength = 46 });
        CatParams.Add(new CatInfo { id = 40, available = true, agility = 3, catchTime = 18.0f, catchCircle = 1.20f, rarity = Rarity.RARE, levelOpen = 10, xp = 66, stength = 70 });
        CatParams.Add(new CatInfo { id = 41, available = true, agility = 4, catchTime = 18.0f, catchCircle = 1.17f, rarity = Rarity.EPIC, levelOpen = 1, xp = 60, stength = 62 });
        CatParams.Add(new CatInfo { id = 42, available = true, agility = 5, catchTime = 18.0f, catchCircle = 1.10f, rarity = Rarity.EPIC, levelOpen = 10, xp = 64, stength = 66 });
        CatParams.Add(new CatInfo { id = 43, available = true, agility = 6, catchTime = 16.0f, catchCircle = 1.17f, rarity = Rarity.EPIC, levelOpen = 1, xp = 56, stength = 57 });
        CatParams.Add(new CatInfo { id = 44, available = true, agility = 7, catchTime = 16.0f, catchCircle = 1.27f, rarity = Rarity.EPIC, levelOpen = 10, xp = 78, stength = 80 });
        CatParams.Add(new CatInfo { id = 45, available = true, agility = 8, catchTime = 16.0f, catchCircle = 0.97f, rarity = Rarity.EPIC, levelOpen = 1, xp = 83, stength = 85 });
        CatParams.Add(new CatInfo { id = 46, available = true, agility = 10, catchTime = 14.0f, catchCircle = 1.20f, rarity = Rarity.LEGENDARY, levelOpen = 10, xp = 84, stength = 93 });
        CatParams.Add(new CatInfo { id = 47, available = true, agility = 12, catchTime = 14.0f, catchCircle = 1.24f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 101, stength = 110 });
        CatParams.Add(new CatInfo { id = 48, available = true, agility = 14, catchTime = 12.0f, catchCircle = 1.17f, rarity = Rarity.LEGENDARY, levelOpen = 10, xp = 101, stength = 115 });
        CatParams.Add(new CatInfo { id = 49, available = true, agility = 16, catchTime = 12.0f, catchCircle = 1.10f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 110, stength = 135 });
        CatParams.Add(new CatInfo { id = 50, available = true, agility = 18, catchTime = 10.0f, catchCircle = 0.90f, rarity = Rarity.LEGENDARY, levelOpen = 10, xp = 142, stength = 170 });
        // Ids 51 to 54 are EPIC and 55 to 60 are LEGENDARY, with their own stats rather than
        // copies of earlier entries.
        CatParams.Add(new CatInfo { id = 51, available = true, agility = 6, catchTime = 15.0f, catchCircle = 0.90f, rarity = Rarity.EPIC, levelOpen = 1, xp = 76, stength = 74 });
        CatParams.Add(new CatInfo { id = 52, available = true, agility = 7, catchTime = 18.0f, catchCircle = 1.00f, rarity = Rarity.EPIC, levelOpen = 10, xp = 80, stength = 82 });
        CatParams.Add(new CatInfo { id = 53, available = true, agility = 6, catchTime = 16.0f, catchCircle = 1.17f, rarity = Rarity.EPIC, levelOpen = 1, xp = 90, stength = 95 });
        CatParams.Add(new CatInfo { id = 54, available = true, agility = 6, catchTime = 16.0f, catchCircle = 1.17f, rarity = Rarity.EPIC, levelOpen = 10, xp = 76, stength = 76 });
        CatParams.Add(new CatInfo { id = 55, available = true, agility = 18, catchTime = 10.0f, catchCircle = 0.90f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 150, stength = 200 });
        CatParams.Add(new CatInfo { id = 56, available = true, agility = 19, catchTime = 12.0f, catchCircle = 0.70f, rarity = Rarity.LEGENDARY, levelOpen = 10, xp = 100, stength = 145 });
        CatParams.Add(new CatInfo { id = 57, available = true, agility = 14, catchTime = 12.0f, catchCircle = 1.17f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 101, stength = 120 });
        CatParams.Add(new CatInfo { id = 58, available = true, agility = 16, catchTime = 12.0f, catchCircle = 1.10f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 110, stength = 140 });
        CatParams.Add(new CatInfo { id = 59, available = true, agility = 18, catchTime = 12.0f, catchCircle = 0.60f, rarity = Rarity.LEGENDARY, levelOpen = 10, xp = 150, stength = 150 });
        CatParams.Add(new CatInfo { id = 60, available = true, agility = 20, catchTime = 10.0f, catchCircle = 0.60f, rarity = Rarity.LEGENDARY, levelOpen = 10, xp = 150, stength = 210 });
        // Ids 61 to 65 are UNIQUE and start unavailable. CheckOutCatInfo never changes them, so
        // something outside the level check must set their available flag.
        CatParams.Add(new CatInfo { id = 61, available = false, agility = 16, catchTime = 20.0f, catchCircle = 1.10f, rarity = Rarity.UNIQUE, levelOpen = 1, xp = 120, stength = 155 });
        CatParams.Add(new CatInfo { id = 62, available = false, agility = 10, catchTime = 18.0f, catchCircle = 1.17f, rarity = Rarity.UNIQUE, levelOpen = 1, xp = 90, stength = 105 });
        CatParams.Add(new CatInfo { id = 63, available = false, agility = 18, catchTime = 18.0f, catchCircle = 1.27f, rarity = Rarity.UNIQUE, levelOpen = 1, xp = 100, stength = 120 });
        CatParams.Add(new CatInfo { id = 64, available = false, agility = 12, catchTime = 18.0f, catchCircle = 1.10f, rarity = Rarity.UNIQUE, levelOpen = 1, xp = 110, stength = 130 });
        CatParams.Add(new CatInfo { id = 65, available = false, agility = 14, catchTime = 16.0f, catchCircle = 1.20f, rarity = Rarity.UNIQUE, levelOpen = 1, xp = 80, stength = 95 });
    }

    /// <summary>
    /// Catch radius grows from WOOL 1.2 to SILVER 2.8 to GOLD 7, and only WOOL has isEscapeAble set
    /// to true.
    /// </summary>
    private static void LoadBallInfo()
    {
        BallParams.Add(BallType.WOOL, new BallInfo { ballType = BallType.WOOL, catchRadius = 1.2f, isEscapeAble = true });
        BallParams.Add(BallType.SILVER, new BallInfo { ballType = BallType.SILVER, catchRadius = 2.8f, isEscapeAble = false });
        BallParams.Add(BallType.GOLD, new BallInfo { ballType = BallType.GOLD, catchRadius = 7f, isEscapeAble = false });
    }

    /// <summary>
    /// Each loader calls Add with fixed keys, so this must run only once, which Init's guard
    /// ensures.
    /// </summary>
    private static void LoadResoures()
    {
        LoadPrefab();
        LoadMaterial();
        LoadAudio();
        LoadImage();
    }

    private static void LoadAudio()
    {
        // Resources.Load returns null for a missing path without throwing, so a missing asset
        // shows up only when the null entry is used.
        Audio.Add("click", Resources.Load<AudioClip>("Audio/button"));
    }

    /// <summary>
    /// Loads cat sprites in four id ranges, each from its own sheets: 1-25 from the base sheets,
    /// 26-50 from set 1, 51-60 from set 2 and 61-65 from set 3. Each range fills the collection,
    /// empty-slot and full cat tables, so ids 1 to 65 appear in all three.
    /// </summary>
    private static void LoadImage()
    {
        var cats_store_1_name = "cats_store_1_";
        var cats_store_empty_1_name = "cats_store_empty_1_";
        var cats_1_name = "cats_1_";

        var cats_store_2_name = "cats_store_2_";
        var cats_store_empty_2_name = "cats_store_empty_2_";
        var cats_2_name = "cats_2_";

        var cats_store_3_name = "cats_store_3_";
        var cats_store_empty_3_name = "cats_store_empty_3_";
        var cats_3_name = "cats_3_";
           
        // LoadAll returns every sprite sliced from the sheet at that path, and the entries are
        // then picked out by sprite name.
        var storePacks1 = Resources.LoadAll<Sprite>("Images/Art/cats/cats_store_1");
        var storePacks1All = Resources.LoadAll<Sprite>("Images/Art/cats/cats_1").ToArray();

        var storePacksEmpty1 = Resources.LoadAll<Sprite>("Images/Art/cats/cats_store_empty_1");

        var storePacks2 = Resources.LoadAll<Sprite>("Images/Art/cats/cats_store_2");
        var storePacks2All = Resources.LoadAll<Sprite>("Images/Art/cats/cats_2").ToArray();

        var storePacksEmpty2 = Resources.LoadAll<Sprite>("Images/Art/cats/cats_store_empty_2");

        var storePacks3 = Resources.LoadAll<Sprite>("Images/Art/cats/cats_store_3");
        var storePacks3All = Resources.LoadAll<Sprite>("Images/Art/cats/cats_3").ToArray();

        var storePacksEmpty3 = Resources.LoadAll<Sprite>("Images/Art/cats/cats_store_empty_3");

        var storePacks = Resources.LoadAll<Sprite>("Images/Art/cats/cats_store");
        var storePacksAll = Resources.LoadAll<Sprite>("Images/Art/cats/cats").ToArray();
        
        var storePacksEmpty = Resources.LoadAll<Sprite>("Images/Art/cats/cats_store_empty");

        // First throws InvalidOperationException if no sprite has the exact name. A renamed or
        // missing slice therefore stops the rest of LoadImage and everything after it in LoadInfo.
        CatCollectionImages.Add(1, storePacks.Where(x => x.name == "cats_store_1").First());
        CatCollectionImages.Add(2, storePacks.Where(x => x.name == "cats_store_2").First());
        CatCollectionImages.Add(3, storePacks.Where(x => x.name == "cats_store_3").First());
        CatCollectionImages.Add(4, storePacks.Where(x => x.name == "cats_store_4").First());
        CatCollectionImages.Add(5, storePacks.Where(x => x.name == "cats_store_5").First());
        CatCollectionImages.Add(6, storePacks.Where(x => x.name == "cats_store_6").First());
        CatCollectionImages.Add(7, storePacks.Where(x => x.name == "cats_store_7").First());
        CatCollectionImages.Add(8, storePacks.Where(x => x.name == "cats_store_8").First());
        CatCollectionImages.Add(9, storePacks.Where(x => x.name == "cats_store_9").First());
        CatCollectionImages.Add(10, storePacks.Where(x => x.name == "cats_store_10").First());
        CatCollectionImages.Add(11, storePacks.Where(x => x.name == "cats_store_11").First());
        CatCollectionImages.Add(12, storePacks.Where(x => x.name == "cats_store_12").First());
        CatCollectionImages.Add(13, storePacks.Where(x => x.name == "cats_store_13").First());
        CatCollectionImages.Add(14, storePacks.Where(x => x.name == "cats_store_14").First());
        CatCollectionImages.Add(15, storePacks.Where(x => x.name == "cats_store_15").First());
        CatCollectionImages.Add(16, storePacks.Where(x => x.name == "cats_store_16").First());
        CatCollectionImages.Add(17, storePacks.Where(x => x.name == "cats_store_17").First());
        CatCollectionImages.Add(18, storePacks.Where(x => x.name == "cats_store_18").First());
        CatCollectionImages.Add(19, storePacks.Where(x => x.name == "cats_store_19").First());
        CatCollectionImages.Add(20, storePacks.Where(x => x.name == "cats_store_20").First());
        CatCollectionImages.Add(21, storePacks.Where(x => x.name == "cats_store_21").First());
        CatCollectionImages.Add(22, storePacks.Where(x => x.name == "cats_store_22").First());
        CatCollectionImages.Add(23, storePacks.Where(x => x.name == "cats_store_23").First());
        CatCollectionImages.Add(24, storePacks.Where(x => x.name == "cats_store_24").First());
        CatCollectionImages.Add(25, storePacks.Where(x => x.name == "cats_store_25").First());

        //empty
        CatCollectionEmptyImages.Add(1, storePacksEmpty.Where(x => x.name == "cats_store_empty_1").First());
        // Several ids (1, 3 to 6, 8, 9, 13, 14 and 21) share the generic cats_store_empty_1
        // sprite, while the others use a sprite matching their own id.
        CatCollectionEmptyImages.Add(2, storePacksEmpty.Where(x => x.name == "cats_store_empty_2").First());
        CatCollectionEmptyImages.Add(3, storePacksEmpty.Where(x => x.name == "cats_store_empty_1").First());
        CatCollectionEmptyImages.Add(4, storePacksEmpty.Where(x => x.name == "cats_store_empty_1").First());
        CatCollectionEmptyImages.Add(5, storePacksEmpty.Where(x => x.name == "cats_store_empty_1").First());
        CatCollectionEmptyImages.Add(6, storePacksEmpty.Where(x => x.name == "cats_store_empty_1").First());
        CatCollectionEmptyImages.Add(7, storePacksEmpty.Where(x => x.name == "cats_store_empty_7").First());
        CatCollectionEmptyImages.Add(8, storePacksEmpty.Where(x => x.name == "cats_store_empty_1").First());
        CatCollectionEmptyImages.Add(9, storePacksEmpty.Where(x => x.name == "cats_store_empty_1").First());
        CatCollectionEmptyImages.Add(10, storePacksEmpty.Where(x => x.name == "cats_store_empty_10").First());
        CatCollectionEmptyImages.Add(11, storePacksEmpty.Where(x => x.name == "cats_store_empty_11").First());
        CatCollectionEmptyImages.Add(12, storePacksEmpty.Where(x => x.name == "cats_store_empty_12").First());
        CatCollectionEmptyImages.Add(13, storePacksEmpty.Where(x => x.name == "cats_store_empty_1").First());
        CatCollectionEmptyImages.Add(14, storePacksEmpty.Where(x => x.name == "cats_store_empty_1").First());
        CatCollectionEmptyImages.Add(15, storePacksEmpty.Where(x => x.name == "cats_store_empty_15").First());
        CatCollectionEmptyImages.Add(16, storePacksEmpty.Where(x => x.name == "cats_store_empty_16").First());
        CatCollectionEmptyImages.Add(17, storePacksEmpty.Where(x => x.name == "cats_store_empty_17").First());
        CatCollectionEmptyImages.Add(18, storePacksEmpty.Where(x => x.name == "cats_store_empty_18").First());
        CatCollectionEmptyImages.Add(19, storePacksEmpty.Where(x => x.name == "cats_store_empty_19").First());
        CatCollectionEmptyImages.Add(20, storePacksEmpty.Where(x => x.name == "cats_store_empty_20").First());
        CatCollectionEmptyImages.Add(21, storePacksEmpty.Where(x => x.name == "cats_store_empty_1").First());
        CatCollectionEmptyImages.Add(22, storePacksEmpty.Where(x => x.name == "cats_store_empty_22").First());
        CatCollectionEmptyImages.Add(23, storePacksEmpty.Where(x => x.name == "cats_store_empty_23").First());
        CatCollectionEmptyImages.Add(24, storePacksEmpty.Where(x => x.name == "cats_store_empty_24").First());
        CatCollectionEmptyImages.Add(25, storePacksEmpty.Where(x => x.name == "cats_store_empty_25").First());

        // Key -1 is not a cat id. It holds a UI sprite loaded by path rather than from a sheet.
        CatImages.Add(-1, Resources.Load<Sprite>("Images/ui/ball_with_cat"));
        CatImages.Add(1, storePacksAll.Where(x => x.name == "cats_1").First());
        CatImages.Add(2, storePacksAll.Where(x => x.name == "cats_2").First());
        CatImages.Add(3, storePacksAll.Where(x => x.name == "cats_3").First());
        CatImages.Add(4, storePacksAll.Where(x => x.name == "cats_4").First());
        CatImages.Add(5, storePacksAll.Where(x => x.name == "cats_5").First());
        CatImages.Add(6, storePacksAll.Where(x => x.name == "cats_6").First());
        CatImages.Add(7, storePacksAll.Where(x => x.name == "cats_7").First());
        CatImages.Add(8, storePacksAll.Where(x => x.name == "cats_8").First());
        CatImages.Add(9, storePacksAll.Where(x => x.name == "cats_9").First());
        CatImages.Add(10, storePacksAll.Where(x => x.name == "cats_10").First());
        CatImages.Add(11, storePacksAll.Where(x => x.name == "cats_11").First());
        CatImages.Add(12, storePacksAll.Where(x => x.name == "cats_12").First());
        CatImages.Add(13, storePacksAll.Where(x => x.name == "cats_13").First());
        CatImages.Add(14, storePacksAll.Where(x => x.name == "cats_14").First());
        CatImages.Add(15, storePacksAll.Where(x => x.name == "cats_15").First());
        CatImages.Add(16, storePacksAll.Where(x => x.name == "cats_16").First());
        CatImages.Add(17, storePacksAll.Where(x => x.name == "cats_17").First());
        CatImages.Add(18, storePacksAll.Where(x => x.name == "cats_18").First());
        CatImages.Add(19, storePacksAll.Where(x => x.name == "cats_19").First());
        CatImages.Add(20, storePacksAll.Where(x => x.name == "cats_20").First());
        CatImages.Add(21, storePacksAll.Where(x => x.name == "cats_21").First());
        CatImages.Add(22, storePacksAll.Where(x => x.name == "cats_22").First());
        CatImages.Add(23, storePacksAll.Where(x => x.name == "cats_23").First());
        CatImages.Add(24, storePacksAll.Where(x => x.name == "cats_24").First());
        CatImages.Add(25, storePacksAll.Where(x => x.name == "cats_25").First());

        // The name is built by appending i to the prefix, so id 26 looks up "cats_store_1_26". The
        // lambda captures i, but First runs at once, so each lookup uses the current i.
        for (int i = 26; i < 51; i++)
        {
            CatCollectionImages.Add(i, storePacks1.Where(x => x.name == cats_store_1_name + i).First());
        }
        
        // Same sharing scheme as ids 1 to 25: most ids reuse cats_store_empty_1_1, and the rest
        // use a sprite named after their own id.
        CatCollectionEmptyImages.Add(26, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_1").First());
        CatCollectionEmptyImages.Add(27, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_27").First());
        CatCollectionEmptyImages.Add(28, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_1").First());
        CatCollectionEmptyImages.Add(29, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_1").First());
        CatCollectionEmptyImages.Add(30, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_1").First());
        CatCollectionEmptyImages.Add(31, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_1").First());
        CatCollectionEmptyImages.Add(32, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_32").First());
        CatCollectionEmptyImages.Add(33, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_1").First());
        CatCollectionEmptyImages.Add(34, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_1").First());
        CatCollectionEmptyImages.Add(35, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_35").First());
        CatCollectionEmptyImages.Add(36, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_36").First());
        CatCollectionEmptyImages.Add(37, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_37").First());
        CatCollectionEmptyImages.Add(38, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_1").First());
        CatCollectionEmptyImages.Add(39, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_1").First());
        CatCollectionEmptyImages.Add(40, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_40").First());
        CatCollectionEmptyImages.Add(41, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_41").First());
        CatCollectionEmptyImages.Add(42, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_42").First());
        CatCollectionEmptyImages.Add(43, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_43").First());
        CatCollectionEmptyImages.Add(44, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_44").First());
        CatCollectionEmptyImages.Add(45, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_45").First());
        CatCollectionEmptyImages.Add(46, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_1").First());
        CatCollectionEmptyImages.Add(47, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_47").First());
        CatCollectionEmptyImages.Add(48, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_48").First());
        CatCollectionEmptyImages.Add(49, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_49").First());
        CatCollectionEmptyImages.Add(50, storePacksEmpty1.Where(x => x.name == "cats_store_empty_1_50").First());

        for (int i = 26; i < 51; i++)
        {
            // Set 1 full cat sprites use the prefix "cats_1_", so id 30 looks up "cats_1_30".
            CatImages.Add(i, storePacks1All.Where(x => x.name == cats_1_name + i).First());
        }

        // Ranges 51 to 60 use half-open loops (i < 61), so id 60 is included and 61 is not.
        for (int i = 51; i < 61; i++)
        {
            CatCollectionImages.Add(i, storePacks2.Where(x => x.name == cats_store_2_name + i).First());
        }

        for (int i = 51; i < 61; i++)
        {
            CatCollectionEmptyImages.Add(i, storePacksEmpty2.Where(x => x.name == cats_store_empty_2_name + i).First());
        }

        for (int i = 51; i < 61; i++)
        {
            CatImages.Add(i, storePacks2All.Where(x => x.name == cats_2_name + i).First());
        }

        // Set 3 covers ids 61 to 65, the UNIQUE cats, and uses the same name-building pattern with
        // prefix 3.
        for (int i = 61; i < 66; i++)
        {
            CatCollectionImages.Add(i, storePacks3.Where(x => x.name == cats_store_3_name + i).First());
        }

        for (int i = 61; i < 66; i++)
        {
            CatCollectionEmptyImages.Add(i, storePacksEmpty3.Where(x => x.name == cats_store_empty_3_name + i).First());
        }

        for (int i = 61; i < 66; i++)
        {
            CatImages.Add(i, storePacks3All.Where(x => x.name == cats_3_name + i).First());
        }

        // Loads 15 achievement sprites, more than the 11 achievements defined in InitParams. Keys
        // 1 to 15 line up with AchieveColors.
        var achiveImages =  Resources.LoadAll<Sprite>("Images/Art/achievs/achievs_1");
        AchievementImages.Add(1, achiveImages.Where(x => x.name == "achievs_1_1").First());
        AchievementImages.Add(2, achiveImages.Where(x => x.name == "achievs_1_2").First());
        AchievementImages.Add(3, achiveImages.Where(x => x.name == "achievs_1_3").First());
        AchievementImages.Add(4, achiveImages.Where(x => x.name == "achievs_1_4").First());
        AchievementImages.Add(5, achiveImages.Where(x => x.name == "achievs_1_5").First());
        AchievementImages.Add(6, achiveImages.Where(x => x.name == "achievs_1_6").First());
        AchievementImages.Add(7, achiveImages.Where(x => x.name == "achievs_1_7").First());
        AchievementImages.Add(8, achiveImages.Where(x => x.name == "achievs_1_8").First());
        AchievementImages.Add(9, achiveImages.Where(x => x.name == "achievs_1_9").First());
        AchievementImages.Add(10, achiveImages.Where(x => x.name == "achievs_1_10").First());
        AchievementImages.Add(11, achiveImages.Where(x => x.name == "achievs_1_11").First());
        AchievementImages.Add(12, achiveImages.Where(x => x.name == "achievs_1_12").First());
        AchievementImages.Add(13, achiveImages.Where(x => x.name == "achievs_1_13").First());
        AchievementImages.Add(14, achiveImages.Where(x => x.name == "achievs_1_14").First());
        AchievementImages.Add(15, achiveImages.Where(x => x.name == "achievs_1_15").First());

        // Ball sprites are loaded by direct path instead of from a sheet, so a missing file stores
        // null rather than throwing.
        BallImages.Add(BallType.WOOL, Resources.Load<Sprite>("Images/shop/ball1_1"));
        BallImages.Add(BallType.SILVER, Resources.Load<Sprite>("Images/shop/ball2_1"));
        BallImages.Add(BallType.GOLD, Resources.Load<Sprite>("Images/shop/ball3_1"));

        // Five daily quest icons are loaded, one more than the four quests in QuestStore.
        DailyQuestImage.Add(1, Resources.Load<Sprite>("Images/daily/icon_1"));
        DailyQuestImage.Add(2, Resources.Load<Sprite>("Images/daily/icon_2"));
        DailyQuestImage.Add(3, Resources.Load<Sprite>("Images/daily/icon_3"));
        DailyQuestImage.Add(4, Resources.Load<Sprite>("Images/daily/icon_4"));
        DailyQuestImage.Add(5, Resources.Load<Sprite>("Images/daily/icon_5"));        

        // The first five keys come from _define constants, and the rest are literal strings that
        // callers must spell exactly.
        UIImages.Add(_define.wonGameImage, Resources.Load<Sprite>("Images/ui/tag_win"));
        UIImages.Add(_define.lostGameImage, Resources.Load<Sprite>("Images/ui/tag_lose"));
        UIImages.Add(_define.ballTag, Resources.Load<Sprite>("Images/shop/ball1_1"));
        UIImages.Add(_define.moneyTag, Resources.Load<Sprite>("Images/map/location_coins"));
        UIImages.Add(_define.lureTag, Resources.Load<Sprite>("Images/ui/food"));
        UIImages.Add("free_btn_light", Resources.Load<Sprite>("Images/shop/b_free_coins"));
        UIImages.Add("free_btn_dark", Resources.Load<Sprite>("Images/shop/b_free_coins_inactive"));
        UIImages.Add("free_coin_light", Resources.Load<Sprite>("Images/shop/free_coin_icon"));
        UIImages.Add("free_coin_dark", Resources.Load<Sprite>("Images/shop/free_coin_icon_inactive"));
        UIImages.Add("free_field_light", Resources.Load<Sprite>("Images/ui/b_free_coins"));
        UIImages.Add("free_field_dark", Resources.Load<Sprite>("Images/ui/b_free_coins_inactive"));
        UIImages.Add("add_battle_cat", Resources.Load<Sprite>("Images/pvp/b_add_fighter"));
        UIImages.Add("add_enemy_cat", Resources.Load<Sprite>("Images/pvp/b_add_enemy"));
        // Keys are the enum names produced by ToString, so lookups must also use
        // PlayerSex.X.ToString().
        UIImages.Add(PlayerSex.MALE.ToString(), Resources.Load<Sprite>("Images/player_choose/icon_pers1"));
        UIImages.Add(PlayerSex.FEMALE.ToString(), Resources.Load<Sprite>("Images/player_choose/icon_pers2"));

        // MALE and FEMALE reuse the same two sprite paths as the UIImages entries above, so each
        // appears in both tables.
        PlayerIconImages.Add(PlayerSex.NONE, Resources.Load<Sprite>("Images/map/location_user"));
        PlayerIconImages.Add(PlayerSex.MALE, Resources.Load<Sprite>("Images/player_choose/icon_pers1"));
        PlayerIconImages.Add(PlayerSex.FEMALE, Resources.Load<Sprite>("Images/player_choose/icon_pers2"));

        // Key 0 is an "unknown" sprite with no matching prize. Keys 1 to 3 share one ball sprite,
        // and keys 8 to 10 share one coin sprite, as their prizes differ only by amount.
        WheelItemImages.Add(0, Resources.Load<Sprite>("Images/fortune_wheel/unknown"));
        WheelItemImages.Add(1, Resources.Load<Sprite>("Images/fortune_wheel/ball1"));
        WheelItemImages.Add(2, Resources.Load<Sprite>("Images/fortune_wheel/ball1"));
        WheelItemImages.Add(3, Resources.Load<Sprite>("Images/fortune_wheel/ball1"));
        WheelItemImages.Add(4, Resources.Load<Sprite>("Images/fortune_wheel/ball2"));
        WheelItemImages.Add(5, Resources.Load<Sprite>("Images/fortune_wheel/ball3"));
        WheelItemImages.Add(6, Resources.Load<Sprite>("Images/fortune_wheel/item_energy"));
        WheelItemImages.Add(7, Resources.Load<Sprite>("Images/fortune_wheel/food"));
        WheelItemImages.Add(8, Resources.Load<Sprite>("Images/fortune_wheel/coins"));
        WheelItemImages.Add(9, Resources.Load<Sprite>("Images/fortune_wheel/coins"));
        WheelItemImages.Add(10, Resources.Load<Sprite>("Images/fortune_wheel/coins"));

        // Mirrors WheelItemImages key for key, pointing at the popup_ sprite variants.
        PopupPrizeItemImages.Add(0, Resources.Load<Sprite>("Images/fortune_wheel/unknown"));
        PopupPrizeItemImages.Add(1, Resources.Load<Sprite>("Images/fortune_wheel/popup_ball1"));
        PopupPrizeItemImages.Add(2, Resources.Load<Sprite>("Images/fortune_wheel/popup_ball1"));
        PopupPrizeItemImages.Add(3, Resources.Load<Sprite>("Images/fortune_wheel/popup_ball1"));
        PopupPrizeItemImages.Add(4, Resources.Load<Sprite>("Images/fortune_wheel/popup_ball2"));
        PopupPrizeItemImages.Add(5, Resources.Load<Sprite>("Images/fortune_wheel/popup_ball3"));
        PopupPrizeItemImages.Add(6, Resources.Load<Sprite>("Images/fortune_wheel/popup_energy"));
        PopupPrizeItemImages.Add(7, Resources.Load<Sprite>("Images/fortune_wheel/popup_food"));
        PopupPrizeItemImages.Add(8, Resources.Load<Sprite>("Images/fortune_wheel/popup_coins"));
        PopupPrizeItemImages.Add(9, Resources.Load<Sprite>("Images/fortune_wheel/popup_coins"));
        PopupPrizeItemImages.Add(10, Resources.Load<Sprite>("Images/fortune_wheel/popup_coins"));

        // One sprite per purchase id. The paid and coin-priced single lure and energy entries
        // share a sprite, and freeCoinsId and noAdsId get none.
        ShopItemImages.Add(_define.oneSimpleBallId, Resources.Load<Sprite>("Images/shop/ball1_1"));
        ShopItemImages.Add(_define.tenSimpleBallId, Resources.Load<Sprite>("Images/shop/ball1_10"));
        ShopItemImages.Add(_define.fiftySimpleBallId, Resources.Load<Sprite>("Images/shop/ball1_50"));
        ShopItemImages.Add(_define.oneSilverBallId, Resources.Load<Sprite>("Images/shop/ball2_1"));
        ShopItemImages.Add(_define.tenSilverBallId, Resources.Load<Sprite>("Images/shop/ball2_10"));
        ShopItemImages.Add(_define.fiftySilverBallId, Resources.Load<Sprite>("Images/shop/ball2_50"));
        ShopItemImages.Add(_define.oneGoldenBallId, Resources.Load<Sprite>("Images/shop/ball3_1"));
        ShopItemImages.Add(_define.tenGoldenBallId, Resources.Load<Sprite>("Images/shop/ball3_10"));
        ShopItemImages.Add(_define.fiftyGoldenBallId, Resources.Load<Sprite>("Images/shop/ball3_50"));
        ShopItemImages.Add(_define.smallCoinsPackId, Resources.Load<Sprite>("Images/shop/shop_category_coins1"));
        ShopItemImages.Add(_define.middleCoinsPackId, Resources.Load<Sprite>("Images/shop/shop_category_coins2"));
        ShopItemImages.Add(_define.largeCoinsPackId, Resources.Load<Sprite>("Images/shop/shop_category_coins3"));
        ShopItemImages.Add(_define.ticketSmallId, Resources.Load<Sprite>("Images/shop/shop_category_ticket1"));
        ShopItemImages.Add(_define.ticketMiddlelId, Resources.Load<Sprite>("Images/shop/shop_category_ticket2"));
        ShopItemImages.Add(_define.ticketBigId, Resources.Load<Sprite>("Images/shop/shop_category_ticket3"));
        ShopItemImages.Add(_define.lureOneId, Resources.Load<Sprite>("Images/shop/shop_category_food1"));
        ShopItemImages.Add(_define.lureOneId_free, Resources.Load<Sprite>("Images/shop/shop_category_food1"));
        ShopItemImages.Add(_define.lureTenId, Resources.Load<Sprite>("Images/shop/shop_category_food2"));
        ShopItemImages.Add(_define.lureFiftyId, Resources.Load<Sprite>("Images/shop/shop_category_food3"));
        ShopItemImages.Add(_define.bundleBeginId, Resources.Load<Sprite>("Images/shop/shop_category_pack1"));
        ShopItemImages.Add(_define.bundleSmallId, Resources.Load<Sprite>("Images/shop/shop_category_pack2"));
        ShopItemImages.Add(_define.bundleMiddleId, Resources.Load<Sprite>("Images/shop/shop_category_pack3"));
        ShopItemImages.Add(_define.bundleLargeId, Resources.Load<Sprite>("Images/shop/shop_category_pack4"));
        ShopItemImages.Add(_define.energySmallId, Resources.Load<Sprite>("Images/shop/shop_category_energy1"));
        ShopItemImages.Add(_define.energySmallId_free, Resources.Load<Sprite>("Images/shop/shop_category_energy1")); 
        ShopItemImages.Add(_define.energyMiddlelId, Resources.Load<Sprite>("Images/shop/shop_category_energy2"));
        ShopItemImages.Add(_define.energyBigId, Resources.Load<Sprite>("Images/shop/shop_category_energy3"));
    }

    /// <summary>
    /// Keyed by the _define tags, so the same tag string that labels a spawned object also finds
    /// its prefab.
    /// </summary>
    private static void LoadPrefab()
    {
        Prefab.Add(_define.catTag, Resources.Load<GameObject>("Prefab/CatPrefab"));
        Prefab.Add(_define.ballTag, Resources.Load<GameObject>("Prefab/BallPrefab"));
        Prefab.Add(_define.moneyTag, Resources.Load<GameObject>("Prefab/MoneyPrefab"));
        Prefab.Add(_define.lureTag, Resources.Load<GameObject>("Prefab/LurePrefab"));
        Prefab.Add(_define.catCollectionElementTag, Resources.Load<GameObject>("Prefab/CatCollectionPrefab"));
    }

    /// <summary>
    /// Loads the four map materials under literal keys; a missing path stores null.
    /// </summary>
    private static void LoadMaterial()
    {
        MapMaterial.Add("Map", Resources.Load<Material>("Textures/Material/Map/Map"));
        MapMaterial.Add("Road", Resources.Load<Material>("Textures/Material/Map/Road"));        
        MapMaterial.Add("Building", Resources.Load<Material>("Textures/Material/Map/Building"));
        MapMaterial.Add("Water", Resources.Load<Material>("Textures/Material/Map/Water"));
    }

    /// <summary>
    /// Fills the color strings used alongside AchievementImages, with keys 1 to 15 in both tables.
    /// Entries 4 and 5 share the same color.
    /// </summary>
    private static void LoadUtils()
    {                               
        AchieveColors.Add(1, "#FEC833FF");
        AchieveColors.Add(2, "#073679FF");
        AchieveColors.Add(3, "#720C28FF");
        AchieveColors.Add(4, "#402831FF");
        AchieveColors.Add(5, "#402831FF");
        AchieveColors.Add(6, "#FFE04BFF");
        AchieveColors.Add(7, "#8AD309FF");
        AchieveColors.Add(8, "#59B203FF");
        AchieveColors.Add(9, "#C83329FF");
        AchieveColors.Add(10, "#5C2C82FF");
        AchieveColors.Add(11, "#C1D800FF");
        AchieveColors.Add(12, "#f4e5b0FF");
        AchieveColors.Add(13, "#9ba462FF");
        AchieveColors.Add(14, "#4d2e10FF");
        AchieveColors.Add(15, "#a3f4f6FF");
    }
}
