/*
 * Base for game objects built on a Unity GameObject held in Model, giving them shared services, an
 * animator slot and movement state. The position, translation and rotation helpers act on Model's
 * transform, so Model must be assigned before any of them is used; Translate and Rotate work in
 * the model's local space. Show and Hide only flip IsAlive and leave the GameObject as it is.
 * Start, Update and the touch hooks are empty for subclasses to override.
 */
using UnityEngine;
using IxmeNo.Event.Args;
using IxmeNo.Game;
using IxmeNo.Animation;

namespace IxmeNo.GameEntities
{
    public class GameEntity
    {
        public GameEntity(Services services)
        {
            m_Services = services;
            // Starts still; the other vectors keep their zero defaults.
            Velocity = Vector3.zero;
        }

        protected Services m_Services { get; set; }
        protected AnimatorBase _animator { get; set; }
        public GameObject Model { get; set; }
        public BoxCollider m_BoxCollider { get; set; }
        public bool IsAlive { get; set; }
        public float AccelerationRate { get; set; }
        public float RotationAngle { get; set; }        
        public Vector3 Velocity { get; set; }
        public Vector3 FacingDirection { get; set; }
        public Vector3 TargetDirection { get; set; }

        public bool IsFacingTarget { get; set; }
        public float MaxSpeed { get; set; }
        public Collider m_Collider { get; set; }
        public Vector3 m_thrust = new Vector3();

        public Vector3 GetViewPortPosition()
        {
            // Viewport coordinates run from 0 to 1 across the main camera's view, with z the
            // distance in front of the camera.
            return  Camera.main.WorldToViewportPoint(Model.transform.position);    
        }

        public Vector3 GetPosition()
        {
            return  Model.gameObject.transform.position;    
        }

        public void SetPosition(Vector3 position)
        {
            Model.transform.position = position;
        }

        public virtual void Start()
        {
        }

        public virtual void Update()
        {
        }
        
        public void Show()
        {
            IsAlive = true;
        }

        public void Hide()
        {
            IsAlive = false;
        }

        public virtual void OnScreenTouchBegan(EventArgs e)
        {
        }

        public virtual void OnScreenTouchEnded(EventArgs e)
        {
        }

        /// <summary>
        /// Use when velocity is manipulated by child classes
        /// </summary>
        public void TranslateWithVelocity()
        {
            // Moves by the whole Velocity on each call with no time scaling, so the resulting
            // speed depends on the frame rate.
            Model.transform.Translate(Velocity);
        }

        /// <summary>
        /// Using when manipulating the magnitude and direction of the gameobject position.
        /// This occurs when velocity is calculated, then added to the gameobjects translate function 
        /// </summary>
        public virtual void Translate(Vector3 translation)
        {
            Model.transform.Translate(translation);
        }

        /// <summary>
        /// Rotates the game object by a specified x,y,z amounts
        /// </summary>
        public virtual void Rotate(float x, float y, float z)
        {            
            // Angles are in degrees, applied in the model's local space.
            Model.transform.Rotate(x,y,z);
        }

        public void TurnToFaceTargetLocation(Vector3 targetLocation)
        {
        }
    }
}
