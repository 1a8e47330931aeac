/*
 * Unity component forwarding Awake, Start, Update and OnGUI to a Game built in Awake, which Unity
 * calls before Start; IsDebug is set in the inspector.
 */
using UnityEngine;

namespace IxmeNo.Game
{
    public class Runtime : MonoBehaviour 
    {
        public bool IsDebug;
        private Game _game;

        private void Awake()
        {
            _game = new Game(IsDebug);
            _game.Awake();
        }

        private void Start()
        {
            _game.Start();
        }

        private void Update()
        {
            _game.Update();
        }

        private void OnGUI()
        {
            _game.OnGUI();
        }
    }
}
