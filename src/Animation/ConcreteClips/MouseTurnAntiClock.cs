/*
 * Plays "TurnAntiClock90" starting from the Y angle the caller passes, which Play applies before
 * the animation begins.
 */
using UnityEngine;
using IxmeNo.Const;
using IxmeNo.Event.Args;

namespace IxmeNo.Animation.ConcreteClips
{
    public class MouseTurnAntiClock : AnimationClip
    {        
        public MouseTurnAntiClock(GameObject gameObject, float rotateStart) : 
        base("TurnAntiClock90",
             gameObject,
             rotateStart)
        {
        }
    }
}
