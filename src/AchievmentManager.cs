using System.Collections.Generic;

public class AchievmentManager
{
    private static AchievmentManager _instance;

    public static AchievmentManager GetInstance()
    {
        if (_instance == null)
            _instance = new AchievmentManager();
        return _instance;
    }

    public void Init() { }
    public IEnumerable<Achieve> GetIncompletedAchievs() { throw new System.NotImplementedException(); }
    public void ReceiveMsg(PlayerAction action) { throw new System.NotImplementedException(); }
    public void CheckAchievmentsDelay(AchieveTimeDelay delay) { throw new System.NotImplementedException(); }
}
