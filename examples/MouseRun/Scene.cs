// Unity's part, played on the stand-in for Unity's engine: lays the placeholder scene and plays
// its frames. The example and the tests both run the game through it.
using UnityEngine;
using IxmeNo.Game;

namespace MouseRun
{
    public static class Scene
    {
        public static readonly string[] ClipNames =
            { "TurnClock90", "TurnAntiClock90", "StartRun", "Running", "EndRun", "Standing" };

        // Lays a camera, the mouse and an object with Runtime, then sends Awake and Start.
        public static GameObject Lay(bool isDebug)
        {
            // Scene, screen, time and loading state are static and shared, so every lay resets
            // them before tests or runs reuse them.
            GameObject.ClearScene();
            Screen.width = 800;
            Screen.height = 600;
            Application.isLoadingLevel = false;
            Time.time = 0;

            GameObject camera = new GameObject("Main Camera");
            camera.transform.position = new Vector3(0, 0, -40);
            camera.AddComponent<Camera>();

            // blank placeholder art: no mesh, only the clips that the animator plays
            GameObject mouse = new GameObject("MouseMain");
            // The mouse stands at a facing of 180, the facing the tests expect it back at after
            // each run.
            mouse.transform.localEulerAngles = new Vector3(0, 180, 0);
            Animation animation = mouse.AddComponent<Animation>();
            foreach (string clip in ClipNames)
                animation.AddClip(clip, 0.3f, clip == "Running");

            GameObject runtime = new GameObject("Runtime");
            runtime.AddComponent<Runtime>().IsDebug = isDebug;
            // Awake before Start, the order Unity sends them in.
            runtime.SendMessage("Awake");
            runtime.SendMessage("Start");
            return runtime;
        }

        // Plays one frame at Application.targetFrameRate, clicking the screen at the given pixel if any.
        public static void Frame(GameObject runtime, int frame, Vector3? click)
        {
            Time.deltaTime = 1f / Application.targetFrameRate;
            // Time follows the frame number: frame 30 at 30 fps gives 1 s.
            Time.time = frame * Time.deltaTime;
            // Without a click the pointer stays where the last click left it, and no button is
            // down.
            Input.SetFrame(click.HasValue, false, click ?? Input.mousePosition);
            runtime.SendMessage("Update");
            // Emptied before OnGUI, so the labels hold only what this frame drew.
            GUI.labels.Clear();
            runtime.SendMessage("OnGUI");
        }

        public static string PlayingClip(GameObject mouse)
        {
            foreach (string clip in ClipNames)
            {
                if (mouse.animation.IsPlaying(clip))
                    return clip;
            }
            // Also given while a one-shot clip has run past its length.
            return "none";
        }
    }
}
