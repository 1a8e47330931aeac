/*
 * Empty Unity component whose Start and Update callbacks do nothing.
 */
using UnityEngine;

namespace IxmeNo.GameEntities 
{
    public class LaserBeam : MonoBehaviour
    {
        private void Start()
        {
        }

        private void Update()
        {
        }
    }
}
