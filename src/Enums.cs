/// <summary>
/// Enums shared across the game: screens, languages, rarity, ball kinds and thrown state,
/// collection views, counted player actions, achievement timing, map items, costs, purchases and ad
/// formats.
/// </summary>
public enum GameState
{
    MENU,
    LOADING,
    MAP_VIEW,
    GAME_VIEW,
    PLAYER_MENU,
    SHOP_VIEW,
    COLLECTION_VIEW,
    WHEEL_OF_FORTUNE
}

public enum Language
{
    RU,
    EN
}

public enum Rarity
{
    COMMON,
    RARE,
    EPIC,
    LEGENDARY,
    UNIQUE,
    PROMO
}

public enum BallType
{
    WOOL,
    SILVER,
    GOLD
}

public enum BallStates
{
    DEFAULT,
    THROWN
}

public enum CollectionType
{
    MY_CATS,
    BATTLE
}

public enum PlayerSex
{
    NONE,
    MALE,
    FEMALE
}

public enum PlayerAction
{
    SPEND_BALL,
    CATCH_ATTEMPT,
    SPEND_GOLDEN_BALL,
    SPEND_SILVER_BALL,
    CATCH_CAT,
    FIND_BALL,
    FIND_MONEY
}

public enum AchieveTimeDelay
{
    BASE,
    /// <summary>
    /// A TIME achievement gets its start time at its first counted action and starts over once its
    /// time is out.
    /// </summary>
    TIME,
    GAME
}

public enum SpawnItemType
{
    CAT,
    BALL,
    MONEY,
    LURE
}

public enum CostType
{
    NONE,
    COINS,
    MONEY,
    ACTION
}

public enum PurchaseType
{
    BALL,
    COINS,
    LURE,
    TICKET,
    BUNDLE,
    ENERGY_POTIONS,
    ACTION
}

public enum AdType
{
    REWARDED_VIDEO,
    BANNER_BOTTOM,
    INTERSTITIAL
}
