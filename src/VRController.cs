using UnityEngine;

public class VRController : MonoBehaviour
{
    public Quaternion GetRotation() { throw new System.NotImplementedException(); }
    public void Run() { throw new System.NotImplementedException(); }
    public void Stop() { throw new System.NotImplementedException(); }
}
