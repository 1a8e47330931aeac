/*
 * Plays "StartRun" facing the right-run angle of 90 degrees, using only base AnimationClip
 * behaviour.
 */
using UnityEngine;
using IxmeNo.Const;
using IxmeNo.Event.Args;

namespace IxmeNo.Animation.ConcreteClips
{
    public class MouseStartRunRight : AnimationClip
    {        
        public MouseStartRunRight(GameObject gameObject) :
            base("StartRun", gameObject, Constants.RotateAntiClockWise90)
        {
        }        
    }
}
