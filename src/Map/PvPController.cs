using UnityEngine;

namespace Map
{
    public class PvPController
    {
        public static PvPController GetInstance() { throw new System.NotImplementedException(); }
        public void Init(PvPTimer timer, CounterButton button) { throw new System.NotImplementedException(); }
        public bool NonEmpty() { throw new System.NotImplementedException(); }
        public void AddPvPForVideoWatching() { throw new System.NotImplementedException(); }
        public void Resume() { throw new System.NotImplementedException(); }
    }
}
