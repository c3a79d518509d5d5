using UnityEngine;

namespace Map
{
    public class PlayerCamera : MonoBehaviour
    {
        public void SetTracker(Transform target) { throw new System.NotImplementedException(); }
    }
}
