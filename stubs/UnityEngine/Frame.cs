// Stand-in for Unity's engine (UnityEngine): time, application, screen and the GUI labels of a frame.
// The host's part sets what Unity would: the frame's times, the screen size, a level loading.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; set; }
        public static float time { get; set; }
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; }
        public static bool isLoadingLevel { get; set; }
    }

    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class GUI
    {
        // the texts drawn in this frame; the host empties it before each OnGUI
        public static readonly List<string> labels = new List<string>();

        /// <summary>
        /// Ignores the position and draws nothing, unlike Unity; only the text is kept.
        /// </summary>
        public static void Label(Rect position, string text)
        {
            labels.Add(text);
        }
    }
}
