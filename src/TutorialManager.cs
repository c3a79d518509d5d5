using System;

public class TutorialManager
{
    public static TutorialManager GetInstance() { throw new System.NotImplementedException(); }
    public Action OnEnded;
    public void CheckState() { throw new System.NotImplementedException(); }
    public void ShowMapPart() { throw new System.NotImplementedException(); }
    public void LoadState() { throw new System.NotImplementedException(); }
    public void Run() { throw new System.NotImplementedException(); }
}
