/*
 * Minimal publish-subscribe event: subscribers are delegates taking EventArgs, kept in a list, and
 * Fire calls each of them synchronously in the order they were added.
 */
using System.Collections.Generic;
using UnityEngine;
using IxmeNo.Event.Args;

namespace IxmeNo.Event
{
    public class EventBase : IEvent
    {
        public delegate void EventMethod(EventArgs args);
        public List<EventMethod> eventMethods;

        public EventBase()
        {
            eventMethods = new List<EventMethod>();
        }

        public virtual void Start() { }

        public virtual void Update() { }


        public bool HasEventsToProcess()
        {
            if (eventMethods.Count > 0)
                return true;
            
            return false;
        }

        public void AddSubscriber(EventMethod em)
        {
            // Duplicates are kept, so a method added twice runs twice per Fire.
            eventMethods.Add(em);
        }

        public void RemoveSubscriber(EventMethod em)
        {
            // Removes only the first matching entry; removing a method that is not present does
            // nothing.
            eventMethods.Remove(em);
        }

        public void Fire(EventArgs e)
        { 
            // A subscriber must not add or remove subscribers during Fire, because changing a List
            // inside foreach throws InvalidOperationException.
            foreach (EventMethod em in eventMethods)
            {
                em.Invoke(e);
            }            
        }
    }
}
