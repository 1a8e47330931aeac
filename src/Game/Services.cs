/*
 * Creates the input, event and debug managers, each given this Services, and updates them once per
 * frame. The debug manager is constructed in every case but joins the update list only when
 * isDebug is true.
 */
using UnityEngine;
using System.Collections.Generic;
using IxmeNo.Managers;

namespace IxmeNo.Game
{
    public class Services
    {
        public InputManager m_inputManager;
        public EventManager m_eventManager;
        public DebugManager m_debugManager;
        public List<IManager> Managers;

        public Services(bool isDebug)
        {
            // Set before the managers are built, so a manager reading it from its constructor sees
            // the final value.
            IsDebug = isDebug;
            
            m_inputManager = new InputManager(this);
            m_eventManager = new EventManager(this);
            m_debugManager = new DebugManager(this);
            
            Managers = new List<IManager>();                    
            Managers.Add(m_inputManager);
            Managers.Add(m_eventManager);

            if (isDebug)
                Managers.Add(m_debugManager);
        }

        public bool IsDebug { get; set; }

        public void Update()
        {
            // The order is input, event, then debug; each manager's OnGui runs straight after its
            // Update, from this Update call rather than from Unity's OnGUI.
            foreach (IManager im in Managers)
            {
                im.Update();
                im.OnGui();
            }
        }
    }
}
