// Stand-in for the Unity engine: vectors and transforms, as far as the scripts in src/ use them.
using System;

namespace UnityEngine
{
    public enum Space
    {
        World,
        Self,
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

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : zero;

        public void Normalize() => this = normalized;

        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => HashCode.Combine(x, y, z);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
    }

    public class Transform : Component
    {
        Vector3 facing = new Vector3(0, 0, 1);

        public Vector3 position;

        /// <summary>
        /// The object's own z axis; its x axis stays level, as when turning about the world's up.
        /// </summary>
        public Vector3 forward
        {
            get => facing;
            set => facing = value.normalized;
        }

        /// <summary>
        /// Moves along the object's own axes unless Space.World is given, as the engine does.
        /// </summary>
        public void Translate(Vector3 translation, Space relativeTo = Space.Self)
        {
            if (relativeTo == Space.Self)
            {
                Vector3 right = Vector3.Cross(Vector3.up, facing).normalized;
                translation = right * translation.x + Vector3.Cross(facing, right) * translation.y + facing * translation.z;
            }
            position += translation;
        }
    }

    /// <summary>
    /// A UI object's transform; anchoredPosition stands over the position's x and y.
    /// </summary>
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get => new Vector2(position.x, position.y);
            set => position = new Vector3(value.x, value.y, position.z);
        }
    }
}
