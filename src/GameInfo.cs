/*
 * Plain data holders. GameInfo carries the current cat and ball, map spawn state, energy, XP, PvP
 * counters and two saved timers. The other types describe cats, balls, per-tile item counts,
 * spawned items, and achievement and daily quest rewards.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Состояние текущей игры
/// </summary>
public class GameInfo
{
    public int currentCatId;
    public int currentSelectedCatId;
    public BallType currentBall;
    /// <summary>
    /// Spawned items are grouped by the map tile they lie on.
    /// </summary>
    public Dictionary<Vector2, List<SpawnItemInfo>> spawnedItemsList;
    public Vector2 playerPos;
    public int energyValue;
    public long lastTimeEnergyChecked;
    public long lastTimePlayed;
    public long lastTimeActive;
    public int currentXp;
    public int nextLevelXp;
    public int ballsCount;
    public int pvpBattlesCount;
    public int pvpFreeBattlesCount;
    public int freeMoneyTick;
    public TimerInfo pvpTimerInfo;
    public TimerInfo lureTimerInfo;
}

/// <summary>
/// Состояние таймера: когда он проверялся (unix time) и сколько секунд ему осталось
/// </summary>
public class TimerInfo
{
    public long lastTimeChecked;
    public long currTimerTick;
}

/// <summary>
/// CatInfo is a struct, so a copy read from a collection can be changed without touching the stored
/// entry.
/// </summary>
public struct CatInfo
{
    public int id;
    public bool available;
    public int agility;
    public float catchTime;
    public float catchCircle;
    public Rarity rarity;
    public int levelOpen;
    public int xp;
    public int stength;
}

public class BallInfo
{
    public BallType ballType;
    public float catchRadius;
    public bool isEscapeAble;
}

/// <summary>
/// Сколько предметов разложить на тайле
/// </summary>
public class MapItemInfo
{
    public int cats;
    public int balls;
    public int coins;
}

/// <summary>
/// Предмет, разложенный на тайле карты
/// </summary>
public class SpawnItemInfo
{
    public int itemId;
    public SpawnItemType itemType;
    public Vector2 position;
}

public class AchieveReward
{
    public BallType typeOfBall;
    public int ballsCount;
}

public class DailyQuestInfo
{
    public int id;
    public PlayerAction act;
    /// <summary>
    /// DailyQuest counts as completed once currCount reaches this number.
    /// </summary>
    public int necessCount;
    public DailyQuestReward reward;
}

public class DailyQuestReward
{
    public int rewardCount;
    public BallType rewardType;
}
