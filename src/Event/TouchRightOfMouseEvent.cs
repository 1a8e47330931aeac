/*
 * Touch-right-of-mouse event; the right run sequence subscribes to it.
 */
using UnityEngine;

namespace IxmeNo.Event
{
    public class TouchRightOfMouseEvent : EventBase
    {
    }
}
