using UnityEngine;

namespace Map
{
    public class CounterButton : MonoBehaviour
    {
        public void UpdateCounter(string count) { throw new System.NotImplementedException(); }
    }
}
