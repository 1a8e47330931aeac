// Stand-in for Unity's engine (UnityEngine): the mouse and the touch screen, as the host says
// they were in this frame.
namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector3 position;
    }

    public static class Input
    {
        private static bool _buttonDown;
        private static bool _buttonUp;

        public static Vector3 mousePosition { get; private set; }
        public static Touch[] touches { get; private set; } = new Touch[0];

        /// <summary>
        /// Buttons other than 0 are always false here, unlike Unity.
        /// </summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && _buttonDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && _buttonUp;
        }

        // The host's part: what the left mouse button and the touch screen did in this frame.
        public static void SetFrame(bool buttonDown, bool buttonUp, Vector3 position, params Touch[] frameTouches)
        {
            _buttonDown = buttonDown;
            _buttonUp = buttonUp;
            mousePosition = position;
            touches = frameTouches;
        }
    }
}
