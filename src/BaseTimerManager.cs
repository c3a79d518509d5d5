public class BaseTimerManager
{
    public static BaseTimerManager GetInstance() { throw new System.NotImplementedException(); }
    public void Run() { }
    public void Pause() { throw new System.NotImplementedException(); }
}
