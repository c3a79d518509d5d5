using UnityEngine;

namespace Game
{
    public class CameraPlane : MonoBehaviour
    {
        public void Show() { throw new System.NotImplementedException(); }
        public void Hide() { throw new System.NotImplementedException(); }
    }
}
