using UnityEngine;

namespace Map
{
    public class ObjectGenerator
    {
        public static ObjectGenerator GetInstance() { throw new System.NotImplementedException(); }
        public void Run() { throw new System.NotImplementedException(); }
        public void Generate(Vector2 tileTms) { throw new System.NotImplementedException(); }
        public void GenerateCatAtPos(Rarity rarity, Vector2 pos) { throw new System.NotImplementedException(); }
    }
}
