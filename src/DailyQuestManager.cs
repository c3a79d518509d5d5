public class DailyQuestManager
{
    private static DailyQuestManager _instance;

    public static DailyQuestManager GetInstance()
    {
        if (_instance == null)
            _instance = new DailyQuestManager();
        return _instance;
    }

    public bool isOpened;
    public void LoadQuests() { }
    public void ReceiveMsg(PlayerAction action) { throw new System.NotImplementedException(); }
    public void ReceiveMsgWithParam(PlayerAction action, int count) { throw new System.NotImplementedException(); }
    public void TryOpenDailyQuests() { throw new System.NotImplementedException(); }
    public void CheckDailyQuests() { throw new System.NotImplementedException(); }
}
