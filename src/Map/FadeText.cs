using System;
using UnityEngine;

namespace Map
{
    public class FadeText : MonoBehaviour
    {
        public Action OnFaded;
        public void ShowText(string text, Vector3 from, Vector3 to) { throw new System.NotImplementedException(); }
    }
}
