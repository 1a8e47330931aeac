/*
 * On each Update, asks TouchSelection whether the screen was touched or clicked in this frame and
 * where. It keeps both answers for other code to read until the next Update.
 */
using UnityEngine;
using IxmeNo.Game;
using IxmeNo.JInput;

namespace IxmeNo.Managers
{
    public class InputManager : IManager
    {
        public InputManager(Services services)
        {
        }

        public bool IsScreenTouched { get; private set; }
        public Vector3 TouchPosition { get; private set; }

        public void Update()
        {
            Vector3 touchPosition;
            IsScreenTouched = TouchSelection.IsScreenTouchedClicked(out touchPosition);
            TouchPosition = touchPosition;
        }

        public void OnGui()
        {
        }
    }
}
