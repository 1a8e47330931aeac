/*
 * Mouse-death event type adding nothing to EventBase.
 */
using UnityEngine;

namespace IxmeNo.Event
{
    public class MouseDieEvent : EventBase
    {
        public MouseDieEvent()
        {
        }
    }
}
