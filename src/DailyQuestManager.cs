public class DailyQuestManager
{
    public static DailyQuestManager GetInstance() { throw new System.NotImplementedException(); }
    public bool isOpened;
    public void LoadQuests() { }
    public void ReceiveMsg(PlayerAction action) { throw new System.NotImplementedException(); }
    public void ReceiveMsgWithParam(PlayerAction action, int count) { throw new System.NotImplementedException(); }
    public void TryOpenDailyQuests() { throw new System.NotImplementedException(); }
    public void CheckDailyQuests() { throw new System.NotImplementedException(); }
}
