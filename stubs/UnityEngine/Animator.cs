// Stand-in for UnityEngine's Animator: remembers the state played and the parameters set; nothing animates.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;

        // Stand-in only: the last state passed to Play.
        public string currentState;

        // Stand-in only: the parameters set by SetBool/SetTrigger/SetInteger/SetFloat (a trigger is true).
        // Replaced, never changed in place, so a clone made by Instantiate never shares changes.
        public Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void Play(string stateName) { currentState = stateName; }

        public void SetBool(string name, bool value) { SetParameter(name, value); }
        public void SetTrigger(string name) { SetParameter(name, true); }
        public void SetInteger(string name, int value) { SetParameter(name, value); }
        public void SetFloat(string name, float value) { SetParameter(name, value); }

        private void SetParameter(string name, object value)
        {
            Dictionary<string, object> next = new Dictionary<string, object>(parameters);
            next[name] = value;
            parameters = next;
        }
    }
}
