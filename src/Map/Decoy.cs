using UnityEngine;

namespace Map
{
    public class Decoy
    {
        private static Decoy _instance;

        public static Decoy GetInstance()
        {
            if (_instance == null)
                _instance = new Decoy();
            return _instance;
        }

        public void Init(BaseTimer lureTimer) { throw new System.NotImplementedException(); }
        public bool NonEmpty() { throw new System.NotImplementedException(); }
        public void CreateLure(bool isTutorial, Vector3 pos) { throw new System.NotImplementedException(); }
        public void Resume() { throw new System.NotImplementedException(); }
    }
}
