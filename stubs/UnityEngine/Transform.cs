// A plain stand-in for Unity's engine: positions and facing in a hierarchy, with no rendering.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private Transform parentTransform;
        private readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Vector3 position
        {
            // World position adds up only the parents' positions, unlike Unity, where a parent's
            // rotation and scale also move its children.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value + parent.position * -1f;
        }

        public Quaternion localRotation
        {
            // A rotation holds only Euler angles, unlike Unity's quaternion with its x, y, z and w
            // parts.
            get => new Quaternion { eulerAngles = localEulerAngles };
            set => localEulerAngles = value.eulerAngles;
        }

        public void Rotate(Vector3 eulers)
        {
            localEulerAngles = localEulerAngles + eulers;
        }

        // Pitch and yaw of this object and its parents, in radians.
        private Vector3 Angles()
        {
            Vector3 own = localEulerAngles * (MathF.PI / 180f);
            return parent == null ? own : parent.Angles() + own;
        }

        public Vector3 forward
        {
            get
            {
                Vector3 a = Angles();
                return new Vector3(MathF.Sin(a.y) * MathF.Cos(a.x), -MathF.Sin(a.x), MathF.Cos(a.y) * MathF.Cos(a.x));
            }
        }

        public Vector3 right
        {
            get
            {
                float yaw = Angles().y;
                return new Vector3(MathF.Cos(yaw), 0f, -MathF.Sin(yaw));
            }
        }

        public Vector3 up
        {
            get
            {
                Vector3 a = Angles();
                return new Vector3(MathF.Sin(a.y) * MathF.Sin(a.x), MathF.Cos(a.x), MathF.Cos(a.y) * MathF.Sin(a.x));
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0f, 0f, 0f);
        public static Vector3 up => new Vector3(0f, 1f, 0f);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => MathF.Min(MathF.Max(value, min), max);
        public static float Sqrt(float f) => MathF.Sqrt(f);
    }
}
