/*
 * Each time the panel is enabled, it asks every assigned achievement element to redraw itself.
 */
using UnityEngine;

public class AchivePanel : MonoBehaviour
{
    [SerializeField]
    private AchievementElement[] playerAchievs;

    void OnEnable()
    {
        for (int i = 0; i < playerAchievs.Length; i++)
        {
            playerAchievs[i].Show();
        }
    }
}
