using UnityEngine;
using Map;

public class PlayerMotionController
{
    public static PlayerMotionController GetInstance() { throw new System.NotImplementedException(); }
    public void Init(AnimatedPlayer player) { throw new System.NotImplementedException(); }
    public void Run() { throw new System.NotImplementedException(); }
    public bool IsMovable() { throw new System.NotImplementedException(); }
    public void Move(Vector3 dir) { throw new System.NotImplementedException(); }
}
