/*
 * Holds one instance of each of five game events as public fields, created together with the
 * manager. Callers reach these shared event objects through it, as the tests do when they fire
 * them. Its Update and OnGui have empty bodies.
 */
using IxmeNo.Game;
using IxmeNo.Event;

namespace IxmeNo.Managers
{
    public class EventManager : IManager
    {
        public TouchLeftOfMouseEvent e_TouchLeftOfMouse = new TouchLeftOfMouseEvent();
        public TouchRightOfMouseEvent e_TouchRightOfMouse = new TouchRightOfMouseEvent();
        public ChangeOfDirectionEvent e_ChangeOfDirection = new ChangeOfDirectionEvent();
        public ProjectileHitEntityEvent e_ProjectileHitEntity = new ProjectileHitEntityEvent();
        public MouseDieEvent e_MouseDie = new MouseDieEvent();

        public EventManager(Services services)
        {
        }

        public void Update()
        {
        }

        public void OnGui()
        {
        }
    }
}
