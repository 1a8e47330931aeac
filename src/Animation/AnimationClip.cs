/*
 * Wraps one named clip of a Unity Animation component together with the Y facing the model should
 * have while it plays, and tracks the clip's progress as NotStarted, Playing or Finished. A
 * ClipSequence drives it once per frame: it calls SetClipState, then Play while NotStarted, Update
 * while Playing, and OnPlayingComplete once Finished. Subclasses override Update to move the model
 * and Execute to take event data such as a target location.
 */
using UnityEngine;
using IxmeNo.Game;
using IxmeNo.Enum;
using IxmeNo.Event.Args;
using IxmeNo.GameEntities;

namespace IxmeNo.Animation
{
    public class AnimationClip
    {
        /// <summary>
        /// Only this constructor sets m_GameObject, which Play, Stop, IsPlaying and
        /// SetTargetLocationX all use; rotationY is a Y angle in degrees.
        /// </summary>
        public AnimationClip(string clipName, GameObject gameObject, float rotationY)
        {
            m_GameObject = gameObject;
            m_ClipName = clipName;
            m_ClipState = EClipState.NotStarted;
            SetRotationY(rotationY);
            m_TargetLocation = new Vector3();
        }

        /// <summary>
        /// Sets m_GameEntity instead, the object RotateEntity and TranslateEntity act on;
        /// m_TargetLocation keeps its default zero vector.
        /// </summary>
        public AnimationClip(string clipName, GameEntity gameEntity, float rotationY)
        {
            m_GameEntity = gameEntity;
            m_ClipName = clipName;
            m_ClipState = EClipState.NotStarted;
            SetRotationY(rotationY);
        }

        public EClipState m_ClipState { get; set; }
        public Vector3 m_Rotation { get; protected set; }
        public Vector3 m_TargetLocation { get; set; }
        public string m_ClipName { get; set; }
        public GameObject m_GameObject { get; set; }
        public GameEntity m_GameEntity { get; set; }
        public bool m_HasReachedTargetLocation { get; set; }

        public bool IsPlaying
        {
            get
            {
                // Asks Unity's legacy Animation component whether the clip with this name is
                // playing right now.
                return m_GameObject.animation.IsPlaying(m_ClipName);
            }
        }

        public void RotateEntity(float x, float y, float z)
        {
            m_GameEntity.Rotate(x, y, z);                
        }

        public void TranslateEntity(Vector3 translate)
        {
            m_GameEntity.Translate(translate);
        }

        public void SetRotation(float x, float y, float z)
        {
            m_Rotation = new Vector3(x, y, z);
        }

        public void SetTargetLocation(float x, float y, float z)
        {
            m_TargetLocation = new Vector3(x, y, z);
        }

        public void SetRotationY(float y)
        {
            SetRotation(0, y, 0);
        }

        /// <summary>
        /// Keeps the model's current y and z, so only x becomes the target, which is the only axis
        /// the run clips compare.
        /// </summary>
        public void SetTargetLocationX(float x)
        {
            SetTargetLocation(x,
                              m_GameObject.transform.position.y, 
                              m_GameObject.transform.position.z);
        }

        public virtual void Execute(EventArgs e)
        {
            m_ClipState  = EClipState.NotStarted;
        }

        public virtual void ProcessInputStop(EventArgs e)
        {
                      
        }

        public void Play()
        {
            // Snaps the local rotation to the stored facing before starting, so a clip always
            // begins from its own angle whatever the previous clip left behind.
            m_GameObject.transform.localEulerAngles = m_Rotation;            
            m_GameObject.animation.Play(m_ClipName);
        }

        public void Stop()
        {
            m_GameObject.animation.Stop(m_ClipName);
        }

        public virtual void Update()
        {
        }

        public virtual void OnPlayingComplete()
        {
        }

        /// <summary>
        /// After Play has started the clip, the next call sees it playing and sets Playing; once
        /// Unity reports it stopped, whether it ran out or Stop was called, Playing becomes
        /// Finished. A NotStarted clip that is not yet playing stays NotStarted, so the sequence
        /// calls Play again.
        /// </summary>
        public void SetClipState()
        {
            if (IsPlaying)            
                m_ClipState = EClipState.Playing;                            

            if (!IsPlaying && m_ClipState == EClipState.Playing)            
                m_ClipState = EClipState.Finished;            
        }
    }
}
