using UnityEngine;

namespace Map
{
    /// <summary>
    /// Камера карты смотрит сверху на игрока и следует за ним
    /// </summary>
    public class PlayerCamera : MonoBehaviour
    {
        [SerializeField]
        private Transform tracker;

        public void SetTracker(Transform target)
        {
            tracker = target;
        }

        private void LateUpdate()
        {
            var target = tracker.position;
            transform.position = new Vector3(target.x, transform.position.y, target.z);
        }
    }
}
