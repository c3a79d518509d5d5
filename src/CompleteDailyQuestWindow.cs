using UnityEngine;

public class CompleteDailyQuestWindow : MonoBehaviour
{
    public void Show(DailyQuest quest) { throw new System.NotImplementedException(); }
}
