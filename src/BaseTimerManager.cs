public class BaseTimerManager
{
    private static BaseTimerManager _instance;

    public static BaseTimerManager GetInstance()
    {
        if (_instance == null)
            _instance = new BaseTimerManager();
        return _instance;
    }

    public void Run() { }
    public void Pause() { throw new System.NotImplementedException(); }
}
