using System;
using UnityEngine;

namespace Map
{
    public class AnimatedPlayer : MonoBehaviour
    {
        public Action OnTileChanged;
        public Action OnSetActive;
        public Transform GetTransform() { throw new System.NotImplementedException(); }
        public void SetActive() { throw new System.NotImplementedException(); }
        public void Activate() { throw new System.NotImplementedException(); }
        public void CheckPosition() { throw new System.NotImplementedException(); }
    }
}
