using UnityEngine;

namespace Map
{
    public class Decoy
    {
        public static Decoy GetInstance() { throw new System.NotImplementedException(); }
        public void Init(BaseTimer lureTimer) { throw new System.NotImplementedException(); }
        public bool NonEmpty() { throw new System.NotImplementedException(); }
        public void CreateLure(bool isTutorial, Vector3 pos) { throw new System.NotImplementedException(); }
        public void Resume() { throw new System.NotImplementedException(); }
    }
}
