/// <summary>
/// Константы игры: ключи сохранений, id покупок, ключи текстов и аналитики, тайминги
/// </summary>
public static class _define
{
    // platform suffixes of the localized texts
    public const string androidCode = "_android";
    public const string iOSCode = "_ios";

    // timings, seconds
    public const float timeStep = 1f;
    /// <summary>
    /// This value is whole seconds as an int, while timeStep and energyCdTime are float seconds.
    /// </summary>
    public const int splashScreenTimer = 6;
    public const float energyCdTime = 30f;

    /// <summary>
    /// ShopController.GetFreeCoins adds this amount to the player's decoded money on each call; for
    /// example, 120 becomes 170.
    /// </summary>
    public const int freeMoneyReward = 50;

    public const string mapDebugKey = "";

    // PlayerPrefs keys
    public const string firstRunKey = "first_run";
    /// <summary>
    /// These strings are the names that saved values are stored under, so renaming one leaves the
    /// value saved under the old name unread. Each name must also differ from every other key.
    /// </summary>
    public const string soundKey = "sound";
    public const string advInitKey = "adv_init";
    public const string playerCatsKey = "player_cats";
    public const string levelKey = "level";
    public const string moneyKey = "money";
    public const string sexKey = "sex";
    public const string woolBallKey = "wool_balls";
    public const string silverBallKey = "silver_balls";
    public const string goldBallKey = "gold_balls";
    public const string lureCountKey = "lure_count";
    public const string ticketCountKey = "ticket_count";
    public const string tutorialKey = "tutorial";
    /// <summary>
    /// TutorialManager saves its step here as an int from 0 (WALK) to 3 (END), so the order of its
    /// Step enum is part of the save format. A missing key reads as WALK.
    /// </summary>
    public const string tutorialStepKey = "tutorial_step";
    public const string freeCoinsWindowShowedKey = "free_coins_window_showed";
    public const string totalCatsKey = "total_cats";
    public const string totalSessionCount = "total_session_count";
    public const string energyPotionCountKey = "energy_potion_count";
    public const string pvpTeamInfoKey = "pvp_team";
    public const string tokenKey = "token";
    public const string playerNameKey = "player_name";
    public const string xpKey = "xp";
    public const string ballsCountKey = "balls_count";
    public const string nextLevelXpKey = "next_level_xp";
    public const string lastTimeKey = "last_time_played";
    public const string lastActiveTime = "last_time_active";
    public const string energyCheckedTimeKey = "energy_checked_time";
    public const string questTime = "quest_time";
    public const string pvpFreeBattlesCount = "pvp_free_battles_count";
    public const string pvpTimerInfo = "pvp_timer_info";
    public const string lureTimerInfo = "lure_timer_info";
    public const string pvpCountKey = "pvp_count";
    public const string timerTickKey = "free_money_tick";
    public const string energyCountKey = "energy_count";
    public const string notificationCounterKey = "notification_counter";
    public const string catNotificationKey = "cat_notification_time";
    public const string catNotificationIdKey = "cat_notification_id";
    public const string stockDialogCounterKey = "stock_dialog_counter";

    // purchases
    public const string oneSimpleBallId = "ball_1";
    /// <summary>
    /// Each id is passed to Store.Purchase. When a purchase or a restore reports the id back, it is
    /// used as the key into StaticData.PurchaseItemInfo, so the same string has to name the item in
    /// both places.
    /// </summary>
    public const string tenSimpleBallId = "ball_10";
    public const string fiftySimpleBallId = "ball_50";
    public const string oneSilverBallId = "silver_ball_1";
    public const string tenSilverBallId = "silver_ball_10";
    public const string fiftySilverBallId = "silver_ball_50";
    public const string oneGoldenBallId = "gold_ball_1";
    public const string tenGoldenBallId = "gold_ball_10";
    public const string fiftyGoldenBallId = "gold_ball_50";
    public const string freeCoinsId = "free_coins";
    public const string smallCoinsPackId = "coins_500";
    public const string middleCoinsPackId = "coins_2k";
    public const string largeCoinsPackId = "coins_10k";
    public const string lureOneId_free = "lure_1_free";
    public const string lureOneId = "lure_1";
    public const string lureTenId = "lure_10";
    public const string lureFiftyId = "lure_50";
    public const string ticketSmallId = "tikets_5";
    public const string ticketMiddlelId = "tikets_30";
    public const string ticketBigId = "tikets_100";
    public const string bundleBeginId = "pack_1";
    public const string bundleSmallId = "pack_2";
    public const string bundleMiddleId = "pack_3";
    public const string bundleLargeId = "pack_4";
    public const string energySmallId_free = "energy_1_free";
    public const string energySmallId = "energy_1";
    public const string energyMiddlelId = "energy_5";
    public const string energyBigId = "energy_30";
    public const string noAdsId = "no_ads";

    // images and prefabs
    public const string wonGameImage = "won_game";
    public const string lostGameImage = "lost_game";
    /// <summary>
    /// moneyKey and moneyTag share the text "money" but are separate constants, so changing one
    /// leaves the other unchanged.
    /// </summary>
    public const string ballTag = "ball";
    public const string moneyTag = "money";
    public const string lureTag = "lure";
    public const string catTag = "cat";
    public const string catCollectionElementTag = "cat_collection_element";

    // Localizator keys
    public const string notAvailableInternet = "no_internet";
    public const string notAvailableButtonText = "turn_on";
    public const string menuWatchAdButtonActive = "menu_watch_ad";
    public const string menuWatchAdButtonInactive = "menu_watch_ad_in";
    public const string playerMenuWatchAdButtonActive = "player_menu_watch_ad_title";
    public const string playerMenuWatchAdButtonInactive = "player_menu_watch_ad_in";
    public const string achieveProgressCompletedText = "ach_completed";

    // analytics
    public const string startSessionKey = "start_session";
    public const string endSessionKey = "end_session";
    public const string gameActionKey = "game_action";
    public const string playerMenuActionKey = "player_menu";
    public const string mapActionKey = "map";
    public const string gameScreenActionKey = "game_screen";
    public const string playerShopActionKey = "player_shop";
    public const string catCollectionActionKey = "cat_collection";
    public const string wheelActionKey = "wheel_of_fortune";
    public const string noinetrnetWindowShowed = "no_internet_window_showed";
    public const string tryInternetEnable = "try_internet_enable";
    public const string showNoAdWindow = "show_no_ad_window";
    public const string pvpModeActivated = "pvp_mode_activated";
}
