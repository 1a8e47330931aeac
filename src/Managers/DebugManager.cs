/*
 * Counts frames and the seconds they took, to show frames per second. DebugManager's Update feeds
 * FramesPerSecond through DebugScreen, while its own OnGui draws nothing.
 */
using UnityEngine;
using IxmeNo.Game;

namespace IxmeNo.Managers
{
    public class DebugManager : IManager
    {
        public DebugScreen _debugScreen = new DebugScreen();

        public DebugManager(Services services)
        {
        }

        public void Update()
        {
            _debugScreen._fps.Update();
        }

        public void OnGui()
        {
        }
    }

    public class DebugScreen
    {
        public FramesPerSecond _fps = new FramesPerSecond();
    }

    public class FramesPerSecond
    {
        private int _frames;
        private float _seconds;

        public void Update()
        {
            ++_frames;
            _seconds += Time.deltaTime;
        }

        public void OnGUI()
        {
            // Nothing is drawn before any time has passed, which avoids dividing by zero. For
            // example, 10 frames over 10/30 s show "30.0 FPS".
            if (_seconds > 0)
                GUI.Label(new Rect(10, 10, 100, 20), (_frames / _seconds).ToString("F1") + " FPS");
        }
    }
}
