using System;
using UnityEngine;

public class ObjectCatchController : MonoBehaviour
{
    public static ObjectCatchController GetInstance() { throw new System.NotImplementedException(); }
    public Action OnObjectCatched;
    public Action OnObjectEscaped;
    public void HighLightObject() { throw new System.NotImplementedException(); }
    public void ReleaseObject() { throw new System.NotImplementedException(); }
    public void TurnOnTrack() { throw new System.NotImplementedException(); }
    public void TurnOffTrack() { throw new System.NotImplementedException(); }
    public void Run() { throw new System.NotImplementedException(); }
    public void RunFromPause() { throw new System.NotImplementedException(); }
    public void Stop() { throw new System.NotImplementedException(); }
}
