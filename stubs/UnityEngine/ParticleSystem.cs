// Stand-in for the Unity engine's particle systems: alive for their particles' lifetime, with sub-emitters; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    public class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        /// <summary>Straight lines between keys; the first and last values hold outside them.</summary>
        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                {
                    var a = keys[i - 1]; var b = keys[i];
                    return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            return keys[keys.Length - 1].value;
        }
    }

    public struct GradientColorKey
    {
        public Color color; public float time;
        public GradientColorKey(Color color, float time) { this.color = color; this.time = time; }
    }

    public struct GradientAlphaKey
    {
        public float alpha, time;
        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }

    public class Gradient
    {
        public GradientColorKey[] colorKeys = new GradientColorKey[0];
        public GradientAlphaKey[] alphaKeys = new GradientAlphaKey[0];
        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys) { this.colorKeys = colorKeys; this.alphaKeys = alphaKeys; }
    }

    public enum ParticleSystemSubEmitterType { Birth, Death }

    public sealed class ParticleSystem : Component
    {
        internal MinMaxCurve startSize = 1f, startSpeed = 5f, startLifetime = 5f;
        internal MinMaxGradient startColor = new Color(1, 1, 1);
        internal float radius = 1f;
        internal bool colorEnabled, sizeEnabled;
        internal MinMaxGradient color = new Color(1, 1, 1);
        internal MinMaxCurve size = 1f;
        internal ParticleSystem[] sub_Systems = new ParticleSystem[0];
        internal ParticleSystemSubEmitterType[] sub_Types = new ParticleSystemSubEmitterType[0];
        [NonSerialized] float begins = float.NaN;

        public MainModule main => new MainModule { system = this };
        public ShapeModule shape => new ShapeModule { system = this };
        public ColorOverLifetimeModule colorOverLifetime => new ColorOverLifetimeModule { system = this };
        public SizeOverLifetimeModule sizeOverLifetime => new SizeOverLifetimeModule { system = this };
        public SubEmittersModule subEmitters => new SubEmittersModule { system = this };

        /// <summary>
        /// The system counts as emitting for one start lifetime after Play, read from constantMax
        /// alone, so a lifetime built from a curve gives zero here; Unity also weighs the main
        /// module's duration and looping.
        /// </summary>
        float Ends => begins + startLifetime.constantMax;

        /// <summary>Starts emitting now; a death sub-emitter starts when these particles die.</summary>
        public void Play() => Begin(Time.time);

        void Begin(float at)
        {
            begins = at;
            for (int i = 0; i < sub_Systems.Length; i++)
                sub_Systems[i].Begin(sub_Types[i] == ParticleSystemSubEmitterType.Death ? Ends : at);
        }

        /// <summary>Stops emitting; particles already out live on.</summary>
        public void Stop() { }

        /// <summary>
        /// Clearing makes IsAlive false here until the system is played again; in Unity, Clear
        /// removes the particles but a playing system keeps emitting.
        /// </summary>
        public void Clear()
        {
            begins = float.NaN;
            foreach (var s in sub_Systems) s.Clear();
        }

        /// <summary>Alive while its own particles or a sub-emitter's live, or a sub-emitter waits to go off.</summary>
        public bool IsAlive()
        {
            if (float.IsNaN(begins)) return false;
            if (Time.time < Ends) return true;
            foreach (var s in sub_Systems)
                if (s.IsAlive()) return true;
            return false;
        }

        public struct MinMaxCurve
        {
            public float constantMin, constantMax, curveMultiplier;
            public AnimationCurve curve;
            public MinMaxCurve(float constant) : this(constant, constant) { }
            public MinMaxCurve(float min, float max) { constantMin = min; constantMax = max; curveMultiplier = 0; curve = null; }
            public MinMaxCurve(float multiplier, AnimationCurve curve) { constantMin = constantMax = 0; curveMultiplier = multiplier; this.curve = curve; }
            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }

        public struct MinMaxGradient
        {
            public Color colorMin, colorMax;
            public Gradient gradient;
            public MinMaxGradient(Color color) : this(color, color) { }
            public MinMaxGradient(Color min, Color max) { colorMin = min; colorMax = max; gradient = null; }
            public MinMaxGradient(Gradient gradient) { colorMin = colorMax = default; this.gradient = gradient; }
            public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
            public static implicit operator MinMaxGradient(Gradient gradient) => new MinMaxGradient(gradient);
        }

        public struct MainModule
        {
            internal ParticleSystem system;
            public MinMaxCurve startSize { get => system.startSize; set => system.startSize = value; }
            public MinMaxCurve startSpeed { get => system.startSpeed; set => system.startSpeed = value; }
            public MinMaxCurve startLifetime { get => system.startLifetime; set => system.startLifetime = value; }
            public MinMaxGradient startColor { get => system.startColor; set => system.startColor = value; }
        }

        public struct ShapeModule
        {
            internal ParticleSystem system;
            public float radius { get => system.radius; set => system.radius = value; }
        }

        public struct ColorOverLifetimeModule
        {
            internal ParticleSystem system;
            public bool enabled { get => system.colorEnabled; set => system.colorEnabled = value; }
            public MinMaxGradient color { get => system.color; set => system.color = value; }
        }

        public struct SizeOverLifetimeModule
        {
            internal ParticleSystem system;
            public bool enabled { get => system.sizeEnabled; set => system.sizeEnabled = value; }
            public MinMaxCurve size { get => system.size; set => system.size = value; }
        }

        public struct SubEmittersModule
        {
            internal ParticleSystem system;
            public ParticleSystem GetSubEmitterSystem(int index) => system.sub_Systems[index];

            /// <summary>Host side: adds a system that goes off at its parent's birth or at its particles' death.</summary>
            public void AddSubEmitter(ParticleSystem sub, ParticleSystemSubEmitterType type)
            {
                var s = new List<ParticleSystem>(system.sub_Systems) { sub };
                var t = new List<ParticleSystemSubEmitterType>(system.sub_Types) { type };
                system.sub_Systems = s.ToArray();
                system.sub_Types = t.ToArray();
            }
        }
    }
}
