/*
 * Plays "StartRun" facing the left-run angle of 270 degrees, using only base AnimationClip
 * behaviour.
 */
using UnityEngine;
using IxmeNo.Const;
using IxmeNo.Event.Args;

namespace IxmeNo.Animation.ConcreteClips
{
    public class MouseStartRunLeft : AnimationClip
    {        
        public MouseStartRunLeft(GameObject gameObject) : 
        base("StartRun", gameObject, Constants.RotateClockWise90)
        {
        }        
    }
}
