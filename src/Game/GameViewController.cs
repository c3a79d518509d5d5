using System;
using UnityEngine;

namespace Game
{
    public class GameViewController : MonoBehaviour
    {
        public static GameViewController GetInstance() { throw new System.NotImplementedException(); }
        public Action OnAddBallTimerEnded;
        public void UpdatePlayerBalls() { throw new System.NotImplementedException(); }
        public void SetActiveAddBallButton(bool active) { throw new System.NotImplementedException(); }
        public void ShowGameInfo() { throw new System.NotImplementedException(); }
        public void HideGameInfo() { throw new System.NotImplementedException(); }
        public void ShowWinLosePanel(bool isWin) { throw new System.NotImplementedException(); }
        public void ShowUIPanel() { throw new System.NotImplementedException(); }
    }
}
