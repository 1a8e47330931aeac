/*
 * Plays "TurnClock90" from a caller-supplied starting Y angle, which Play applies before the
 * animation begins.
 */
using UnityEngine;
using IxmeNo.Const;
using IxmeNo.Event.Args;

namespace IxmeNo.Animation.ConcreteClips
{
    public class MouseTurnClock : AnimationClip
    {        
        public MouseTurnClock(GameObject gameObject, float rotateStart) : 
        base("TurnClock90",
             gameObject,
             rotateStart)
        {                        
        }
    }
}
