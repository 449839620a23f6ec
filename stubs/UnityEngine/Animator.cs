// Stand-in for the Unity engine's Animator: states whose clips set float fields of a component, or a transform's y turn, over time.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class AnimationClip : Object
    {
        internal readonly List<(Type type, string property, AnimationCurve curve)> curves = new List<(Type, string, AnimationCurve)>();
        internal float length;

        /// <summary>The property is a float field of the component type, or "localEulerAngles.y" of a Transform.</summary>
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            curves.Add((type, propertyName, curve));
            if (curve.keys.Length > 0) length = Math.Max(length, curve.keys[curve.keys.Length - 1].time);
        }
    }

    public sealed class Animator : Behaviour
    {
        internal List<(string name, AnimationClip clip)> states = new List<(string, AnimationClip)>();
        [NonSerialized] AnimationClip current;
        [NonSerialized] float state_Time;
        [NonSerialized] bool running, played;

        /// <summary>Host side: adds a state; the first one plays when the Animator comes on.</summary>
        public void AddState(string name, AnimationClip clip) => states.Add((name, clip));

        public void Play(string stateName, int layer, float normalizedTime)
        {
            var state = states.Find(s => s.name == stateName);
            if (state.clip == null)
            {
                Debug.LogWarning("Animator.Play: state '" + stateName + "' not found on " + gameObject.name);
                return;
            }
            current = state.clip;
            state_Time = normalizedTime * current.length;
            played = true;
        }

        /// <summary>Once a frame: turning on (or activating) starts the first state from 0; the last value holds.</summary>
        internal void Sample()
        {
            bool now = isActiveAndEnabled;
            if (now && !running && !played && states.Count > 0)
            {
                current = states[0].clip;
                state_Time = 0f;
            }
            running = now;
            played = false;
            if (!now || current == null) return;
            state_Time += Time.deltaTime;
            foreach (var (type, property, curve) in current.curves)
            {
                float v = curve.Evaluate(state_Time);
                if (type == typeof(Transform))
                {
                    var e = transform.localEulerAngles;
                    transform.localEulerAngles = new Vector3(e.x, v, e.z);
                    continue;
                }
                foreach (var c in gameObject.components)
                    if (type.IsInstanceOfType(c))
                        type.GetField(property, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.SetValue(c, v);
            }
        }
    }
}
