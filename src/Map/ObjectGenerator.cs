using UnityEngine;

namespace Map
{
    public class ObjectGenerator
    {
        private static ObjectGenerator _instance;

        public static ObjectGenerator GetInstance()
        {
            if (_instance == null)
                _instance = new ObjectGenerator();
            return _instance;
        }

        public void Run() { throw new System.NotImplementedException(); }
        public void Generate(Vector2 tileTms) { throw new System.NotImplementedException(); }
        public void GenerateCatAtPos(Rarity rarity, Vector2 pos) { throw new System.NotImplementedException(); }
    }
}
