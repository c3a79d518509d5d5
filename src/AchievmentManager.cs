using System.Collections.Generic;

public class AchievmentManager
{
    public static AchievmentManager GetInstance() { throw new System.NotImplementedException(); }
    public void Init() { }
    public IEnumerable<Achieve> GetIncompletedAchievs() { throw new System.NotImplementedException(); }
    public void ReceiveMsg(PlayerAction action) { throw new System.NotImplementedException(); }
    public void CheckAchievmentsDelay(AchieveTimeDelay delay) { throw new System.NotImplementedException(); }
}
