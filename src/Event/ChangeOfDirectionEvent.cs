/*
 * Change-of-direction event type with no behaviour beyond EventBase.
 */
using UnityEngine;

namespace IxmeNo.Event
{
    public class ChangeOfDirectionEvent : EventBase
    {
        public ChangeOfDirectionEvent()
        {
        }
    }
}
