/*
 * Plays up to six AnimationClips one after another, taking one state step per Update call. Execute
 * stops every clip, rewinds to slot 0 and installs the sequence as its animator's active sequence,
 * after which the animator's Update drives PlayClips. The sequence ends itself and clears the
 * active sequence when it reaches an empty slot or when the last slot finishes.
 */
using UnityEngine;
using IxmeNo.Game;
using IxmeNo.Event.Args;
using IxmeNo.Enum;


namespace IxmeNo.Animation
{
    public class ClipSequence
    {
        protected AnimationClip[] _clipList;
        protected bool _isSequencePlaying;
        protected int _currentClipIndex;
        protected AnimatorBase _animator;
        private AnimationClip _currentClip;

        public ClipSequence(AnimatorBase animator)
        {
            // Fixed at six slots, so AddClip indices must be 0 to 5; an empty slot marks where
            // playback stops.
            _clipList = new AnimationClip[6];
            _animator = animator;
        }


        public void AddClip(AnimationClip clip, int index)
        {
            _clipList[index] = clip;
        }

        public virtual void Start()
        {               
        }

        public virtual void Stop()
        {
            _isSequencePlaying = false;
            // Resets every filled slot to NotStarted so that a later run calls Play on each clip
            // again.
            for (int i = 0; i < _clipList.Length; ++i)
            {                
                if (_clipList[i] != null)
                {
                    _clipList[i].Stop();                        
                    _clipList[i].m_ClipState = EClipState.NotStarted;                        
                }
            }
        }


        public virtual void Update()
        {
            PlayClips();                                                    
        }

        public virtual void Execute(EventArgs e)
        {
            Stop();
            _currentClipIndex = 0;
            _animator.m_ActiveSequence = this;
            _isSequencePlaying = true;
        }
        
        public virtual void OnSequenceComplete()
        {
            Stop();
            _animator.m_ActiveSequence = null;
        }

        public int GetCurrentClipIndex()
        {
            return _currentClipIndex;
        }

        public EClipState GetClipState(int clipIndex)
        {
            return _clipList[clipIndex].m_ClipState;
        }

        protected void PlayClips()
        {
            // An empty slot, including slot 0 of a sequence with no clips, ends the sequence at
            // once.
            _currentClip = _clipList[_currentClipIndex];
            if (_currentClip == null)
            {
                OnSequenceComplete();
                return;
            }
            _currentClip.SetClipState();

            EClipState currentState = _currentClip.m_ClipState;

            switch (currentState)
            {
                case EClipState.NotStarted:
                    _currentClip.Play();
                    break;
                case EClipState.Playing:
                    _currentClip.Update();                    
                    break;
                // Finishing slot 5 ends the sequence; finishing slot 1 moves to slot 2, whose Play
                // runs on the next Update.
                case EClipState.Finished:
                    _currentClip.OnPlayingComplete();
                    if (_currentClipIndex == _clipList.Length - 1)
                    {
                        OnSequenceComplete();
                    }
                    else
                    {
                        ++_currentClipIndex;
                    }
                    break;
            }
        }
    }
}
