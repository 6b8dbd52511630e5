// Stand-in for Unity's UI (UnityEngine.UI): images, texts and buttons keep what they are given;
// a button's onClick runs its listeners when it is clicked. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1f;
    }

    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        /// <summary>
        /// Listeners added by code, and the calls that a scene or prefab wires to a method of an
        /// object by name (with an optional argument), which a copy of the prefab points at the copy.
        /// </summary>
        public class ButtonClickedEvent
        {
            private readonly List<Action> listeners = new List<Action>();
            private readonly List<Tuple<Object, string, object>> calls = new List<Tuple<Object, string, object>>();

            public void AddListener(Action call) { listeners.Add(call); }

            public void AddPersistentListener(Object target, string methodName, object argument = null)
            {
                calls.Add(Tuple.Create(target, methodName, argument));
            }

            public void Invoke()
            {
                foreach (Tuple<Object, string, object> call in calls.ToArray()) Engine.Call(call.Item1, call.Item2, call.Item3);
                foreach (Action listener in listeners.ToArray()) listener();
            }

            internal ButtonClickedEvent Copy(Func<Object, Object> remap)
            {
                ButtonClickedEvent copy = new ButtonClickedEvent();
                copy.calls.AddRange(calls.Select(c => Tuple.Create(remap(c.Item1), c.Item2, c.Item3)));
                return copy;
            }
        }
    }
}
