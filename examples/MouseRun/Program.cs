// Plays Unity's part on the stand-in for Unity's engine and prints what the mouse does:
//   dotnet run --project examples/MouseRun -- [--debug] X,Y@F ...
// where each X,Y@F clicks the screen at pixel (X, Y) on frame F.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace MouseRun
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Anything but --debug must be an X,Y@F click; a malformed one makes float.Parse throw
            // before any frame runs.
            bool isDebug = args.Contains("--debug");
            Dictionary<int, Vector3> clicks = new Dictionary<int, Vector3>();
            foreach (string arg in args.Where(a => a != "--debug"))
            {
                // "100,300@5" splits on ',' and '@' into [100, 300, 5]; invariant culture keeps
                // '.' as the decimal point in any locale.
                float[] click = arg.Split(',', '@').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
                // The frame number is truncated to an int; a later click on the same frame
                // replaces an earlier one.
                clicks[(int)click[2]] = new Vector3(click[0], click[1], 0);
            }

            // Lay sends Start, which sets Application.targetFrameRate, so lastFrame must be worked
            // out after it.
            GameObject runtime = Scene.Lay(isDebug);
            GameObject mouse = GameObject.Find("MouseMain");
            // after the last click, long enough for the run to end
            int lastFrame = clicks.Keys.DefaultIfEmpty(0).Max() + 10 * Application.targetFrameRate;
            string shown = null;
            List<string> labels = new List<string>();

            for (int frame = 1; frame <= lastFrame; ++frame)
            {
                Vector3 click;
                Scene.Frame(runtime, frame, clicks.TryGetValue(frame, out click) ? click : (Vector3?)null);

                string state = string.Format(CultureInfo.InvariantCulture, "x={0:F2} facing={1} clip={2}",
                    mouse.transform.position.x, mouse.transform.localEulerAngles.y, Scene.PlayingClip(mouse));
                // A line is printed only when position, facing or clip differ from the last
                // printed state.
                if (state != shown)
                    Console.WriteLine("frame {0} {1}", frame, shown = state);

                foreach (string label in GUI.labels.Except(labels))
                    Console.WriteLine("frame {0} label {1}", frame, label);
                // Keeps this frame's labels so the next frame prints only labels that are new.
                labels = new List<string>(GUI.labels);
            }
        }
    }
}
