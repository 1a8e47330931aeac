/*
 * Runs the game the way the example does. Each test lays a fresh scene, steps frames through
 * Scene.Frame (clicking at a pixel on chosen frames) and records each change of the mouse's
 * playing clip together with its facing. The assertions compare that clip sequence, and the
 * mouse's final x, against ExpectedX: where the camera ray through the click meets the mouse's
 * depth. The tests share static scene, input and GUI state, which is why parallel runs are
 * disabled.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using MouseRun;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxmeNo.Tests
{
    // The game as Unity runs it: the example's scene, frames sent to Runtime.
    public class GameTests
    {
        private readonly GameObject _runtime;
        private readonly GameObject _mouse;
        /// <summary>
        /// Starts at 0, so the first Step plays frame 1 and Time.time is frame / targetFrameRate.
        /// </summary>
        private int _frame;
        // each clip the mouse plays, with its facing, as it changes
        private readonly List<string> _clips = new List<string>();

        /// <summary>
        /// xUnit builds a new instance for every test, so each test begins from a newly laid scene.
        /// </summary>
        public GameTests()
        {
            _runtime = Scene.Lay(false);
            _mouse = GameObject.Find("MouseMain");
        }

        // Where the camera's ray through the pixel meets the line of the mouse (at its depth).
        internal static float ExpectedX(float pixelX, float depth)
        {
            // Example with the laid scene (camera at z -40, field of view 60, 800x600): at depth 0
            // the distance is 40 and the half width is 40 * tan 30° * 4/3 ≈ 30.79. Pixel 100 then
            // gives 30.79 * (0.25 - 1) ≈ -23.09, and pixel 700 gives about +23.09.
            Camera camera = Camera.main;
            float distance = depth - camera.transform.position.z;
            float halfWidth = distance * (float)System.Math.Tan(camera.fieldOfView * System.Math.PI / 360)
                              * Screen.width / Screen.height;
            return camera.transform.position.x + halfWidth * (2 * pixelX / Screen.width - 1);
        }

        private float X { get { return _mouse.transform.position.x; } }
        private float Facing { get { return _mouse.transform.localEulerAngles.y; } }

        private void Step(float? clickX = null)
        {
            Scene.Frame(_runtime, ++_frame, clickX.HasValue ? new Vector3(clickX.Value, 300, 0) : (Vector3?)null);
            string clip = Scene.PlayingClip(_mouse) + "@" + Facing;
            // Frames with no clip playing are skipped and only changes are kept. So a clip held
            // for many frames, or the same clip and facing resumed after a gap, appears once.
            if (!clip.StartsWith("none") && (_clips.Count == 0 || _clips[_clips.Count - 1] != clip))
                _clips.Add(clip);
        }

        private void StepUntil(string clip)
        {
            // Checks before stepping, so it does nothing if the clip already plays. The cap of 300
            // frames (10 s at 30 fps) ends the loop even if the clip never starts.
            for (int i = 0; i < 300 && Scene.PlayingClip(_mouse) != clip; ++i)
                Step();
        }

        private void Steps(int frames)
        {
            for (int i = 0; i < frames; ++i)
                Step();
        }

        [Fact]
        public void StartSetsTheFrameRateAndTheMouseStandsFacingThePlayer()
        {
            Steps(10);

            Assert.Equal(30, Application.targetFrameRate);
            Assert.Equal(0, X);
            Assert.Equal(180, Facing);
            Assert.Empty(_clips);
        }

        [Theory]
        [InlineData(100, "TurnClock90@180", "270", "TurnAntiClock90@270")]
        [InlineData(700, "TurnAntiClock90@180", "90", "TurnClock90@90")]
        public void ATouchBesideTheMouseMakesItTurnRunThereAndTurnBack(float pixelX, string turn, string running, string turnBack)
        {
            // Pixel 100 lies left of the screen centre at 400 and pixel 700 lies right of it. Each
            // sets the turn direction and the running facing.
            Step(pixelX);
            Steps(150);

            Assert.Equal(new[] { turn, "StartRun@" + running, "Running@" + running, "EndRun@" + running, turnBack, "Standing@180" }, _clips);
            Assert.InRange(X, ExpectedX(pixelX, 0) - 1, ExpectedX(pixelX, 0) + 1);
            Assert.Equal(180, Facing);
        }

        [Fact]
        public void ATouchOnTheOtherSideWhileRunningRunsTheOtherWay()
        {
            Step(100);
            StepUntil("Running");
            Steps(5);
            Step(700);
            Steps(150);

            // Turning around while running switches the facing from 270 to 90 directly, with no
            // turn or StartRun clip in between.
            Assert.Equal(new[] { "TurnClock90@180", "StartRun@270", "Running@270", "Running@90", "EndRun@90", "TurnClock90@90", "Standing@180" }, _clips);
            Assert.InRange(X, ExpectedX(700, 0) - 1, ExpectedX(700, 0) + 1);
        }

        [Fact]
        public void ATouchOnTheSameSideRetargetsWhileRunningIsIgnoredWhileTurningAndRestartsWhileStanding()
        {
            Step(300);
            StepUntil("Running");
            // A second left touch while running moves the target without adding clips. The final x
            // checked just below is therefore that of pixel 100.
            Step(100);
            StepUntil("Standing");
            Assert.InRange(X, ExpectedX(100, 0) - 1, ExpectedX(100, 0) + 1);

            Step(0);
            StepUntil("TurnClock90");
            // This touch lands during the turn and is ignored, so the mouse ends where pixel 0
            // sends it.
            Step(700);
            Steps(150);

            string[] runLeft = { "TurnClock90@180", "StartRun@270", "Running@270", "EndRun@270", "TurnAntiClock90@270", "Standing@180" };
            Assert.Equal(runLeft.Concat(runLeft), _clips);
            Assert.InRange(X, ExpectedX(0, 0) - 1, ExpectedX(0, 0) + 1);
        }

        [Fact]
        public void AHitOrDeathEndsItsEmptySequenceAndATouchStillRuns()
        {
            // Drives a Game directly instead of through Runtime. Time.time stays at the 0 set by
            // Lay, so clips started here still count as playing.
            IxmeNo.Game.Game game = new IxmeNo.Game.Game();
            game.Start();
            game.m_services.m_eventManager.e_ProjectileHitEntity.Fire(new IxmeNo.Event.Args.EventArgs());
            game.Update();
            game.m_services.m_eventManager.e_MouseDie.Fire(new IxmeNo.Event.Args.EventArgs());
            game.Update();
            // The click stays set for both Updates, because nothing clears the input between them.
            Input.SetFrame(true, false, new Vector3(100, 300, 0));
            game.Update();
            game.Update();

            Assert.Equal("TurnClock90", Scene.PlayingClip(_mouse));
        }

        [Fact]
        public void InDebugModeTheFramesPerSecondAreDrawn()
        {
            // Scene.Lay empties the scene first. Because GUI.labels is cleared before each OnGUI,
            // only the last frame's label remains: 10 frames over 10/30 s give 30.0.
            GameObject runtime = Scene.Lay(true);
            for (int frame = 1; frame <= 10; ++frame)
                Scene.Frame(runtime, frame, null);

            Assert.Equal(new[] { "30.0 FPS" }, GUI.labels);
        }

        [Fact]
        public void WhileALevelLoadsLoadingIsDrawn()
        {
            Step();
            Assert.Empty(GUI.labels);

            // The next test's Scene.Lay sets this back to false, so it does not carry over.
            Application.isLoadingLevel = true;
            Step();
            Assert.Equal(new[] { "Loading..." }, GUI.labels);
        }
    }
}
