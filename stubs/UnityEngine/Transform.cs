// Stand-in for the Unity engine's Transform and RectTransform: a plain model of position, single-axis turns and scale.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parent_;
        Vector3 euler;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parent_;
            set
            {
                parent_?.children.Remove(this);
                parent_ = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            // Adds only the parent's position; Unity also applies the parent's rotation and scale
            // to localPosition.
            get => parent_ == null ? localPosition : parent_.position + localPosition;
            set => localPosition = parent_ == null ? value : value - parent_.position;
        }

        /// <summary>Each angle is kept in [0, 360).</summary>
        public Vector3 localEulerAngles
        {
            get => euler;
            set => euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        public Vector3 eulerAngles
        {
            get => parent_ == null ? euler : parent_.eulerAngles + euler;
            set => localEulerAngles = parent_ == null ? value : value - parent_.eulerAngles;
        }

        public void Rotate(Vector3 eulers) => localEulerAngles = euler + eulers;

        static float Wrap(float a)
        {
            a %= 360f;
            return a < 0 ? a + 360f : a;
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }
}
