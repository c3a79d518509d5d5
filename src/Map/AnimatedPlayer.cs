/*
 * Map player marker. It raises OnSetActive when made visible, and OnTileChanged when CheckPosition
 * finds it in a new World tile.
 */
using System;
using UnityEngine;

namespace Map
{
    /// <summary>
    /// Игрок на карте: появляется при первой активации и сообщает о переходе в другой тайл
    /// </summary>
    public class AnimatedPlayer : MonoBehaviour
    {
        public Action OnTileChanged;
        public Action OnSetActive;

        private bool isActive;
        private Vector2 mTile;

        public Transform GetTransform()
        {
            return transform;
        }

        public void SetActive()
        {
            isActive = true;
            gameObject.SetActive(true);
            if (OnSetActive != null)
                OnSetActive();
        }

        public void Activate()
        {
            // Activate turns the player on only the first time, while SetActive fires OnSetActive
            // on every call.
            if (!isActive)
                SetActive();
        }

        public void CheckPosition()
        {
            var tile = World.TileOf(transform.position);
            // mTile starts at (0,0), so a first check inside tile (0,0) raises no event.
            if (tile == mTile)
                return;
            mTile = tile;
            if (OnTileChanged != null)
                OnTileChanged();
        }
    }
}
