using UnityEngine;
using Map;

public class PlayerMotionController
{
    private static PlayerMotionController _instance;

    public static PlayerMotionController GetInstance()
    {
        if (_instance == null)
            _instance = new PlayerMotionController();
        return _instance;
    }

    public void Init(AnimatedPlayer player) { throw new System.NotImplementedException(); }
    public void Run() { throw new System.NotImplementedException(); }
    public bool IsMovable() { throw new System.NotImplementedException(); }
    public void Move(Vector3 dir) { throw new System.NotImplementedException(); }
}
