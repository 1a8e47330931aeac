/*
 * Base for per-entity animators: it keeps the shared services, the animated entity and at most one
 * active ClipSequence, which the sequences set and clear themselves through m_ActiveSequence.
 * Update advances that sequence once per call and does nothing while none is active.
 */
using IxmeNo.Game;
using IxmeNo.GameEntities;
using IxmeNo.Event.Args;

namespace IxmeNo.Animation
{
    public class AnimatorBase
    {
        public Services m_services;
        public ClipSequence m_ActiveSequence;
        protected GameEntity m_gameEntity;

        public AnimatorBase(Services services, GameEntity gameEntity)
        {
            m_services = services;
            m_gameEntity = gameEntity;
        }

        public virtual void Start()
        {
        }

        public virtual void Update()
        {
            if (m_ActiveSequence != null)            
                m_ActiveSequence.Update();                            
        }


        public virtual void ExecuteBespokeMethod(EventArgs e)
        {
        }
    }
}
