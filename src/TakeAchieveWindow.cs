using UnityEngine;

public class TakeAchieveWindow : MonoBehaviour
{
    public void Show(int achieveId) { throw new System.NotImplementedException(); }
}
