using UnityEngine;

public class TakeDailyQuestWindow : MonoBehaviour
{
    public void Show(DailyQuest quest) { throw new System.NotImplementedException(); }
}
