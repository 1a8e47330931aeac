using UnityEngine;
using Xunit;
using MouseRun;
using IxmeNo.Game;
using IxmeNo.GameEntities;
using IxmeNo.JInput;
using IxmeNo.Math;

namespace IxmeNo.Tests
{
    public class TouchSelectionTests
    {
        private readonly GameObject _mouse;

        public TouchSelectionTests()
        {
            Scene.Lay(false);
            _mouse = GameObject.Find("MouseMain");
        }

        /// <summary>
        /// Scales the viewport point by the screen size and drops its depth. Example: the mouse at
        /// the origin is 40 units in front of the camera at viewport x 0.5, which gives pixel (400,
        /// 300).
        /// </summary>
        private static Vector3 ScreenPoint(Vector3 position)
        {
            Vector3 viewport = Camera.main.WorldToViewportPoint(position);
            return new Vector3(viewport.x * Screen.width, viewport.y * Screen.height, 0);
        }

        [Fact]
        public void AClickOrTouchPicksTheColliderOrObjectUnderIt()
        {
            // Both boxes are the default 1x1x1, so the mouse spans x -0.5 to 0.5 and the cheese
            // spans 9.5 to 10.5.
            BoxCollider mouseBox = _mouse.AddComponent<BoxCollider>();
            GameObject cheese = new GameObject("Cheese");
            cheese.transform.position = new Vector3(10, 0, 0);
            cheese.AddComponent<BoxCollider>();

            Input.SetFrame(true, false, ScreenPoint(_mouse.transform.position));
            Assert.True(TouchSelection.HasLeftClickOrTouchedCollider(mouseBox));
            Assert.Same(_mouse, TouchSelection.HasLeftClickOrTouchedObject("MouseMain"));
            // The ray through the mouse hits the mouse's box, so asking for Cheese gives null.
            Assert.Null(TouchSelection.HasLeftClickOrTouchedObject("Cheese"));

            // The mouse button is not down here, but a touch that has just begun over the cheese
            // still counts.
            Input.SetFrame(false, false, new Vector3(), new Touch { phase = TouchPhase.Began, position = ScreenPoint(cheese.transform.position) });
            Assert.False(TouchSelection.HasLeftClickOrTouchedCollider(mouseBox));
            Assert.Same(cheese, TouchSelection.HasLeftClickOrTouchedObject("Cheese"));

            // x 5 lies between the two boxes, so neither is hit.
            Input.SetFrame(true, false, ScreenPoint(new Vector3(5, 0, 0)));
            Assert.False(TouchSelection.HasLeftClickOrTouchedCollider(mouseBox));
            Assert.Null(TouchSelection.HasLeftClickOrTouchedObject("Cheese"));
        }

        [Fact]
        public void ATouchOrClickIsReportedWhenItBeginsAndEndsOnlyAfterABeginning()
        {
            Vector3 position;
            // A button release with no earlier beginning is not reported as an end.
            Input.SetFrame(false, true, new Vector3(70, 80, 0));
            Assert.False(TouchSelection.HasScreenTouchClickEnded());

            Input.SetFrame(false, false, new Vector3(), new Touch { phase = TouchPhase.Began, position = new Vector3(50, 60, 0) });
            Assert.True(TouchSelection.IsScreenTouchedClicked(out position));
            Assert.Equal(60, position.y);
            Assert.True(TouchSelection.HasScreenTouchClickBegan(out position));
            Assert.Equal(50, position.x);

            // A moved touch is neither a beginning nor an end.
            Input.SetFrame(false, false, new Vector3(), new Touch { phase = TouchPhase.Moved });
            Assert.False(TouchSelection.IsScreenTouchedClicked(out position));
            Assert.False(TouchSelection.HasScreenTouchClickEnded());

            Input.SetFrame(false, true, new Vector3(70, 80, 0));
            // The same release that gave false at the start now gives true. TouchSelection
            // therefore keeps state from the frame where the touch began.
            Assert.True(TouchSelection.HasScreenTouchClickEnded());
        }

        [Fact]
        public void AnEntityMovesOnItsOwnAxesAndKnowsWhereItStandsOnTheScreen()
        {
            Mouse mouse = new Mouse(new Services(false));
            mouse.SetPosition(new Vector3(10, 0, 20));
            mouse.Rotate(0, 90, 0);
            mouse.Translate(new Vector3(0, 0, 4));

            Assert.Equal(6, mouse.GetPosition().x, 4);
            Assert.Equal(20, mouse.GetPosition().z, 4);
            // the view's half width at the entity's depth
            float halfWidth = GameTests.ExpectedX(800, 20) - GameTests.ExpectedX(400, 20);
            Vector3 viewport = mouse.GetViewPortPosition();
            Assert.Equal(0.5f + 6 / (2 * halfWidth), viewport.x, 4);
            Assert.Equal(0.5f, viewport.y, 4);
        }

        [Fact]
        public void TheTouchLineMeetsTheEntityLineWhereTheCameraRayReachesItsDepth()
        {
            _mouse.transform.position = new Vector3(5, 0, 20);

            // The pixel y values differ on purpose. Flattening to the x-z plane leaves the ray's x
            // to z ratio unchanged, so only pixel x affects the result.
            Assert.Equal(GameTests.ExpectedX(100, 20), LineIntersection.GetEntityTargetLocationXAxis(_mouse, new Vector3(100, 450, 0)), 3);
            Assert.Equal(GameTests.ExpectedX(700, 20), LineIntersection.GetEntityTargetLocationXAxis(_mouse, new Vector3(700, 100, 0)), 3);
        }
    }
}
