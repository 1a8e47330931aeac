/*
 * Payload types passed to every EventBase subscriber; inside this namespace EventArgs names the
 * project's own base class, not System.EventArgs.
 */
using System;
using UnityEngine;
using IxmeNo.Enum;

namespace IxmeNo.Event.Args
{
    public class EventArgs
    {
        public EventArgs()
        {
        }
    }

    public class ScreenTouchedEventArgs : EventArgs
    {
        public ScreenTouchedEventArgs()
        {
        }

        public Vector3 TouchPosition{ get ; set ; }
        /// <summary>
        /// World point whose x is the run target; Mouse copies the model's own y and z into it.
        /// </summary>
        public Vector3 TargetLocation { get; set; }
        /// <summary>
        /// Mouse sets this only when firing the change-of-direction event.
        /// </summary>
        public ERunDirection NewDirection { get; set; }
    }
}
