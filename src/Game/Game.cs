/*
 * Plain game class driven by the Runtime component through Awake, Start, Update and OnGUI. Start
 * must run before Update and OnGUI because it creates the services and mouse they use, and the
 * services come first because the mouse's animator subscribes to their event manager while it is
 * being built.
 */
using UnityEngine;
using IxmeNo.Game;
using IxmeNo.GameEntities;

namespace IxmeNo.Game 
{
    public class Game
    {
        public Services m_services;        
        public Mouse m_Mouse;

        public Game(bool isDebug)
        {
            IsDebug = isDebug;
        }
        public Game()
        {
            IsDebug = false;
        }

        public bool IsDebug { get; set; }

        public void Awake()
        {
            // Asks Unity to aim for 30 frames per second.
            Application.targetFrameRate = 30;                        
        }

        public void Start()
        {
            m_services = new Services(IsDebug);
            m_Mouse = new Mouse(m_services);
            m_Mouse.Start();       
        }

        public void Update()
        {
            // The mouse handles input and animates before the managers update.
            m_Mouse.Update();
            m_services.Update();
        }

        public void OnGUI()
        {
            if (Application.isLoadingLevel)
            {
                GUI.Label(new Rect(Screen.width/2, 10, 100, 20), "Loading...");
            }

            // Reads the debug manager even when IsDebug is false; Services constructs it in both
            // cases.
            m_services.m_debugManager._debugScreen._fps.OnGUI();
        }
    }
}
