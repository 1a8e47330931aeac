// Stand-in for Unity's engine (UnityEngine): the legacy Animation component, which plays one named
// clip at a time for its length in seconds of Time.time, or until it is stopped where it loops.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Component
    {
        private readonly Dictionary<string, float> _lengths = new Dictionary<string, float>();
        private string _playing;
        private float _startTime;

        // The scene's part: gives the model a clip.
        public void AddClip(string name, float length, bool loop)
        {
            // a looping clip plays until it is stopped
            _lengths[name] = loop ? float.PositiveInfinity : length;
        }

        public void Play(string name)
        {
            if (!_lengths.ContainsKey(name))
                return;
            _playing = name;
            _startTime = Time.time;
        }

        public void Stop(string name)
        {
            if (_playing == name)
                _playing = null;
        }

        public bool IsPlaying(string name)
        {
            return name == _playing && Time.time < _startTime + _lengths[name];
        }
    }
}
