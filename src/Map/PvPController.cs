using UnityEngine;

namespace Map
{
    public class PvPController
    {
        private static PvPController _instance;

        public static PvPController GetInstance()
        {
            if (_instance == null)
                _instance = new PvPController();
            return _instance;
        }

        public void Init(PvPTimer timer, CounterButton button) { throw new System.NotImplementedException(); }
        public bool NonEmpty() { throw new System.NotImplementedException(); }
        public void AddPvPForVideoWatching() { throw new System.NotImplementedException(); }
        public void Resume() { throw new System.NotImplementedException(); }
    }
}
