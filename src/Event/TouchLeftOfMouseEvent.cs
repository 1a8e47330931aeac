/*
 * Touch-left-of-mouse event; the left run sequence subscribes to it.
 */
using UnityEngine;

namespace IxmeNo.Event
{
    public class TouchLeftOfMouseEvent : EventBase
    {
    }
}
