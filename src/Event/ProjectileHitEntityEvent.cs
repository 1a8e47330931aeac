/*
 * Projectile-hit event type; its Start and Update only call EventBase's empty versions.
 */
using UnityEngine;

namespace IxmeNo.Event
{
    public class ProjectileHitEntityEvent : EventBase
    {
        public ProjectileHitEntityEvent()
        {
        }

        public override void Start()
        {
            base.Start();
        }

        public override void Update()
        {
            base.Update();
        }
    }
}
