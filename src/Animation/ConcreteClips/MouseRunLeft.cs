/*
 * Run clip for the left run: each frame it moves the model forward along its own z axis and stops
 * the animation once x reaches the touch target.
 */
using UnityEngine;
using IxmeNo.Const;
using IxmeNo.Event.Args;

namespace IxmeNo.Animation.ConcreteClips
{
    public class MouseRunLeft : AnimationClip
    {        
        public MouseRunLeft(GameObject gameObject) : 
        base("Running", gameObject, Constants.RotateClockWise90)
        {
        }

        public override void Execute(EventArgs e)
        {
            // Expects ScreenTouchedEventArgs and takes its TargetLocation as the stop point, then
            // the base resets the state to NotStarted.
            ScreenTouchedEventArgs touchEventArgs = e as ScreenTouchedEventArgs;
            m_TargetLocation = touchEventArgs.TargetLocation;            
            base.Execute(e);            
        }

        public override void Update()
        {            
            // Speed is per second: at 30 frames per second one frame moves 30 × 1/30 = 1 unit.
            float z = Constants.MouseRunSpeed * Time.deltaTime;
            Vector3 translation = new Vector3(0,0,z);        
            m_GameObject.transform.Translate(translation);
            float target = m_TargetLocation.x;            
            float current = m_GameObject.transform.position.x;

            // Left arrival means x is at or below the target; Stop then lets SetClipState mark the
            // clip Finished so the sequence moves on to EndRun.
            if (current <= target)
                m_HasReachedTargetLocation = true;
            
            else
                m_HasReachedTargetLocation = false;

            if (m_HasReachedTargetLocation)
                Stop();

            base.Update(); 
        }
    }
}
