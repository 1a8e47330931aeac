/*
 * Builds the mouse's two six-clip run sequences, left and right, plus hit and die sequences that
 * hold no clips, and subscribes all of them to the event manager. Each run sequence turns from the
 * forward angle to the run side, starts running, runs in slot 2 (the only clip that moves the
 * model), ends the run, turns back and stands. A touch event executes the matching sequence from
 * slot 0; a change of direction while running instead jumps the other sequence straight to its run
 * clip.
 */
using UnityEngine;
using IxmeNo.Game;
using IxmeNo.GameEntities;
using IxmeNo.Event;
using IxmeNo.Event.Args;
using IxmeNo.Enum;
using IxmeNo.Animation.ConcreteSequences;
using IxmeNo.Animation.ConcreteClips;
using IxmeNo.Const;
using IxmeNo.JInput;
using IxmeNo.Math;

namespace IxmeNo.Animation
{ 
    public class MouseAnimator : AnimatorBase
    {
        MouseRunSequence s_RunLeftToLocation;
        MouseRunSequence s_RunRightToLocation;
        ClipSequence s_MouseHit;
        ClipSequence s_MouseDie;

        public MouseAnimator(Services services, GameEntity mouse)
            : base(services, mouse)
        {
            // Needs mouse.Model assigned first, because every clip keeps that GameObject.
            SetUpSequences(mouse.Model);
        }


        private void SetUpSequences(GameObject mouse)
        {
            ConstructRunLeftSequence(mouse);
            ConstructRunRightSequence(mouse);            
            ConstructHitSequence(mouse);
            ConstructDieSequence(mouse);          
            RegisterEventMethods();
        }
        private void ConstructRunLeftSequence(GameObject mouse)
        {
            s_RunLeftToLocation = new MouseRunSequence(this);

            // A turn clip's angle is where it starts: this one starts facing forward at 180, while
            // the clips after it face 270.
            AnimationClip turnToRunClockWise = new MouseTurnClock(mouse, Constants.FaceForwardAngle);
            AnimationClip toStartRun = new MouseStartRunLeft(mouse);
            AnimationClip run = new MouseRunLeft(mouse);
            AnimationClip endRun = new MouseEndRunLeft(mouse);
            // Starts at 270, the facing the run clips used, before the standing clip snaps the
            // model back to 180.
            AnimationClip turnAntiClockWise = new MouseTurnAntiClock(mouse, Constants.RotateClockWise90);
            AnimationClip standing = new MouseStanding(mouse);

            s_RunLeftToLocation.AddClip(turnToRunClockWise, 0);
            s_RunLeftToLocation.AddClip(toStartRun, 1);
            s_RunLeftToLocation.AddClip(run, 2);
            s_RunLeftToLocation.AddClip(endRun, 3);
            s_RunLeftToLocation.AddClip(turnAntiClockWise, 4);
            s_RunLeftToLocation.AddClip(standing, 5);
        }

        private void ConstructRunRightSequence(GameObject mouse)
        {
            s_RunRightToLocation = new MouseRunSequence(this);

            AnimationClip turnToRunAntiClockWise = new MouseTurnAntiClock(mouse, Constants.FaceForwardAngle);
            AnimationClip toStartRun = new MouseStartRunRight(mouse);
            AnimationClip run = new MouseRunRight(mouse);
            AnimationClip endRun = new MouseEndRunRight(mouse);
            AnimationClip turningClockwise = new MouseTurnClock(mouse, Constants.RotateAntiClockWise90);
            AnimationClip standing = new MouseStanding(mouse);

            s_RunRightToLocation.AddClip(turnToRunAntiClockWise, 0);
            s_RunRightToLocation.AddClip(toStartRun, 1);
            s_RunRightToLocation.AddClip(run, 2);
            s_RunRightToLocation.AddClip(endRun, 3);
            s_RunRightToLocation.AddClip(turningClockwise, 4);
            s_RunRightToLocation.AddClip(standing, 5);
        }

        private void ConstructHitSequence(GameObject mouse)
        {
            // Holds no clips, so its Execute makes it active and the next Update finds slot 0
            // empty and clears the active sequence, leaving no run in progress.
            s_MouseHit = new ClipSequence(this);
        }

        private void ConstructDieSequence(GameObject mouse)
        {
            s_MouseDie = new ClipSequence(this);
        }

        private void OnChangeOfDirection(EventArgs e)
        {
            ScreenTouchedEventArgs args = e as ScreenTouchedEventArgs;
            // Mouse fires this only while a sequence sits at slot 2, so an active sequence exists
            // here; stopping it resets its clips and its playing flag.
            m_ActiveSequence.Stop();

            if (args.NewDirection == ERunDirection.Left)
            {
                // StartNewDirection skips the turn and start-run slots, and the run clip's Play
                // sets the new facing directly. Example: running left toward x=-5, a touch at x=+3
                // stops the left sequence and starts the right one at its run clip with target 3.
                s_RunLeftToLocation.StartNewDirection(e);
                m_ActiveSequence = s_RunLeftToLocation;
            }
            else
            {
                s_RunRightToLocation.StartNewDirection(e);
                m_ActiveSequence = s_RunRightToLocation;
            }            
        }

        private void RegisterEventMethods()
        {
            // Each sequence's Execute runs synchronously inside Fire, in the order these
            // subscriptions were added.
            m_services.m_eventManager.e_TouchLeftOfMouse.AddSubscriber(s_RunLeftToLocation.Execute);
            m_services.m_eventManager.e_TouchRightOfMouse.AddSubscriber(s_RunRightToLocation.Execute);
            m_services.m_eventManager.e_ProjectileHitEntity.AddSubscriber(s_MouseHit.Execute);
            m_services.m_eventManager.e_MouseDie.AddSubscriber(s_MouseDie.Execute);
            m_services.m_eventManager.e_ChangeOfDirection.AddSubscriber(OnChangeOfDirection);
        }
    }
}
