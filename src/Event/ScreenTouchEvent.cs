/*
 * Screen-touch event type adding nothing to EventBase.
 */
using UnityEngine;

namespace IxmeNo.Event
{
    public class ScreenTouchEvent : EventBase
    {
    }
}
