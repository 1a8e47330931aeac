/*
 * Shared tuning values: the mouse run speed in units per second, screen border sizes, and the Y
 * angles in degrees that the clips use as facings.
 */
using UnityEngine;

namespace IxmeNo.Const
{
    public class Constants    
    {
        public const float MouseRunSpeed = 30.0f;
        public const int ScreenLeftBorder = 20;
        public const int ScreenRightBorder = 20;
        public const int ScreenTopBorder = 20;
        public const int ScreenBottomBorder = 50;

        /// <summary>
        /// Static fields rather than const, so they can change at run time; clips copy them when
        /// constructed.
        /// </summary>
        public static float FaceForwardAngle = 180;
        public static float RotateClockWise90 = 270;
        public static float RotateAntiClockWise90 = 90;
    }
}
