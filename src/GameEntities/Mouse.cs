/*
 * The player mouse. It finds its model by the scene name "MouseMain" and builds its animator, and
 * on each Update it turns a new touch or click into one of the run events before advancing the
 * active animation sequence. Which event fires depends on which side of the mouse the touch lands
 * and on the active sequence's slot: slot 2 counts as running, and slots 0 and 1 count as turning.
 */
using UnityEngine;
using IxmeNo.Animation;
using IxmeNo.Game;
using IxmeNo.Event.Args;
using IxmeNo.JInput;
using IxmeNo.Math;
using IxmeNo.Enum;

namespace IxmeNo.GameEntities
{
    public class Mouse : GameEntity
    {
        ERunDirection _prevRunDirection;
        ERunDirection _newRunDirection;
        
        public int Count;

        public Mouse(Services services): 
        base(services)
		{
            Model = GameObject.Find("MouseMain");            
            _animator = new MouseAnimator(services, this);		
		}
	
        public override void Start()
        {
            IsAlive = true;
        }

        public override void Update()
        {            
            // Input comes first, so an event fired this frame is played by the same frame's
            // animator Update.
            HandleScreenTouch();
            _animator.Update();            
        }
        
		private void HandleScreenTouch()
        {
			if (m_Services.m_inputManager.IsScreenTouched)
            {        
                ScreenTouchedEventArgs args = new ScreenTouchedEventArgs();
                args.TouchPosition = m_Services.m_inputManager.TouchPosition;
                // Target x for the touch, computed by LineIntersection from the model and the
                // screen position; y and z are copied from the model.
                float targetX = LineIntersection.GetEntityTargetLocationXAxis(Model, m_Services.m_inputManager.TouchPosition);
                float currentX = Model.transform.position.x;
                args.TargetLocation = new Vector3(targetX, Model.transform.position.y, Model.transform.position.z);
				
                // A target exactly at the mouse's x counts as Right.
                if (targetX < currentX)
                {
                    _newRunDirection = ERunDirection.Left;
                }
				else
                {
                    _newRunDirection = ERunDirection.Right;
                }

                if(IsRunning())
                {
                    // Example: while running left to x=-5, a touch at x=+3 gives Right, which
                    // differs from the stored Left and fires change of direction; a touch at x=-8
                    // instead fires TouchLeftOfMouse, which only retargets the run clip.
                    if (_newRunDirection != _prevRunDirection)
                    {
                        args.NewDirection = _newRunDirection;
                        m_Services.m_eventManager.e_ChangeOfDirection.Fire(args);
                    }
                    else if (_newRunDirection == ERunDirection.Left)
                    {                        
                        m_Services.m_eventManager.e_TouchLeftOfMouse.Fire(args);
                    }
                    else
                    {                        
                        m_Services.m_eventManager.e_TouchRightOfMouse.Fire(args);
                    }
                }
                else if(! IsTurningToRun())
                {
                    if (_newRunDirection == ERunDirection.Left)
                    {                        
                        m_Services.m_eventManager.e_TouchLeftOfMouse.Fire(args);
                    }
                    else
                    {                        
                        m_Services.m_eventManager.e_TouchRightOfMouse.Fire(args);
                    }
                }

                // Recorded even when the touch was ignored during a turn, so the next touch is
                // compared with it.
                _prevRunDirection = _newRunDirection;
            }
        }

        public bool IsRunning()
        {
            bool isRunning = false;

            if(_animator.m_ActiveSequence != null)
            {
                if(_animator.m_ActiveSequence.GetCurrentClipIndex() == 2)
                {
                    isRunning = true;
                }

            }

            return isRunning;
        }

        public bool IsTurningToRun()
        {
            bool isTurningToRun = false;

            if(_animator.m_ActiveSequence != null)
            {
                if(_animator.m_ActiveSequence.GetCurrentClipIndex() <= 1)
                {
                    isTurningToRun = true;
                }
            }
            return isTurningToRun;
        }
    }
}
