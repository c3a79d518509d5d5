using System;

public class TutorialManager
{
    private static TutorialManager _instance;

    public static TutorialManager GetInstance()
    {
        if (_instance == null)
            _instance = new TutorialManager();
        return _instance;
    }

    public Action OnEnded;
    public void CheckState() { throw new System.NotImplementedException(); }
    public void ShowMapPart() { throw new System.NotImplementedException(); }
    public void LoadState() { throw new System.NotImplementedException(); }
    public void Run() { throw new System.NotImplementedException(); }
}
