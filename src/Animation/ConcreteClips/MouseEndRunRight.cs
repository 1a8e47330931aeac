/*
 * Plays "EndRun" facing the right-run angle of 90 degrees, with base AnimationClip behaviour only.
 */
using UnityEngine;
using IxmeNo.Const;
using IxmeNo.Event.Args;

namespace IxmeNo.Animation.ConcreteClips
{
    public class MouseEndRunRight : AnimationClip
    {
        public MouseEndRunRight(GameObject gameObject)
            :
            base("EndRun", gameObject, Constants.RotateAntiClockWise90)
        {
        }
    }
}
