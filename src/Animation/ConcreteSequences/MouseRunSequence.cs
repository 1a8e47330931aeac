using UnityEngine;
using IxmeNo.Game;
using System.Collections.Generic;
using IxmeNo.Event.Args;

namespace IxmeNo.Animation.ConcreteSequences
{
    /// <summary>
    /// A six-clip run sequence with the running clip in slot 2. A touch during slot 2 only
    /// retargets it.
    /// </summary>
    public class MouseRunSequence : ClipSequence
    {
        public MouseRunSequence(AnimatorBase animator)
            : base(animator)
        {            
        }

        public override void Execute(EventArgs e)
        {
            ScreenTouchedEventArgs args = e as ScreenTouchedEventArgs;
            // The target is updated on every touch, even when the restart below is skipped, so a
            // running mouse heads for the latest point.
            _clipList[2].SetTargetLocationX(args.TargetLocation.x);

            // prevents replaying sequence if clicked left, then right then left in succession
            // index 2 is the running motion occurs on player's location, after that 
            // the clips run only need to be updated
            if (_isSequencePlaying)
            {
                // Every slot but 2 restarts the sequence from slot 0.
                List<int> includeIndices = new List<int>() { 0, 1, 3, 4, 5 };
                if (includeIndices.Contains(_currentClipIndex))
                {
                    base.Execute(e);
                }
            }
            else
            {
                base.Execute(e);
            }
        }

        /// <summary>
        /// Jumps straight to the running slot, skipping the turn and start clips. Clip states are
        /// not reset here.
        /// </summary>
        public void StartNewDirection(EventArgs e)
        {
            ScreenTouchedEventArgs args = e as ScreenTouchedEventArgs;
            _clipList[2].SetTargetLocationX(args.TargetLocation.x);
            _isSequencePlaying = true;
            _currentClipIndex = 2;
            _animator.m_ActiveSequence = this;
        }        
    }
}
