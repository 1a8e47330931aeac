using UnityEngine;

namespace IxmeNo.Game
{
    public class Runtime : MonoBehaviour 
    {
        private void Start()
        {
        }

        private void Update()
        {
        }
    }
}
