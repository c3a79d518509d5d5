using UnityEngine;

public class AchievementElement : MonoBehaviour
{
    public void Show() { throw new System.NotImplementedException(); }
}
