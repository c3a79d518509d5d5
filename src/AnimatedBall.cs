using System;
using UnityEngine;

public class AnimatedBall : MonoBehaviour
{
    public BallType balltype;
    public Action OnReady;
    public BallStates GetState() { throw new System.NotImplementedException(); }
    public void Throw(Vector3 force) { throw new System.NotImplementedException(); }
    public void SetDefault() { throw new System.NotImplementedException(); }
    public Transform GetTransform() { throw new System.NotImplementedException(); }
}
