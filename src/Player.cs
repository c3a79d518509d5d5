/*
 * Holds one PlayerInfo for the game through a lazily created Player, with money and item counts
 * kept encoded by Base64Xor.
 */
using System.Collections.Generic;

/// <summary>
/// Игрок и его прогресс
/// </summary>
public class Player
{
    private static Player _instance;
    /// <summary>
    /// The reference never changes; callers edit the fields of this one object.
    /// </summary>
    private readonly PlayerInfo mInfo = new PlayerInfo();

    public static Player Instance
    {
        get
        {
            if (_instance == null)
                _instance = new Player();
            return _instance;
        }
    }

    public PlayerInfo GetInfo()
    {
        return mInfo;
    }
}

public class PlayerInfo
{
    public string name = string.Empty;
    public PlayerSex sex;
    public int level;
    // money and the item counts are kept Base64Xor-encoded
    public string money;
    public string lureCount;
    public string luckyTicketCount;
    public string energyPotionCount;
    public Dictionary<BallType, string> playerBalls = new Dictionary<BallType, string>();
    public Dictionary<int, int> playerCatsList = new Dictionary<int, int>();
    public int totalCatsCount;
    public List<CatInfo> pvpTeam = new List<CatInfo>();
    public string tokenId = string.Empty;

    /// <summary>Дает клубки вида type (награда, покупка)</summary>
    public void AddBalls(BallType type, int count)
    {
        // The count is decoded, increased and re-encoded; for example, a stored 5 with count 3
        // becomes an encoded 8. The type must already have an entry, since reading a missing
        // dictionary key throws.
        playerBalls[type] = Base64Xor.Encode((System.Convert.ToInt32(Base64Xor.Decode(playerBalls[type])) + count).ToString());
    }
}
