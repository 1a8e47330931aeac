/*
 * Plays the "Standing" clip facing forward at 180 degrees; it fills the last slot of both run
 * sequences.
 */
using UnityEngine;
using IxmeNo.Const;
using IxmeNo.Event.Args;

namespace IxmeNo.Animation.ConcreteClips
{
    public class MouseStanding : AnimationClip
    {        
        public MouseStanding(GameObject gameObject) : 
        base("Standing", gameObject, Constants.FaceForwardAngle)
        {                        
        }                
    }
}
