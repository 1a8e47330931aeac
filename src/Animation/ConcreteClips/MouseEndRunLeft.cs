/*
 * Plays the "EndRun" clip while the model faces the left-run angle of 270 degrees, with no
 * behaviour beyond AnimationClip.
 */
using UnityEngine;
using IxmeNo.Const;
using IxmeNo.Event.Args;

namespace IxmeNo.Animation.ConcreteClips 
{ 
    public class MouseEndRunLeft : AnimationClip
    {    
	    public MouseEndRunLeft(GameObject gameObject) :
        base("EndRun", gameObject, Constants.RotateClockWise90)
        {                        
        }        
    }
}
