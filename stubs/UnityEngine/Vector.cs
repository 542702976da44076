// Stand-in for Unity's Vector3, Vector2 and Quaternion (Unity is not on these machines): the
// members the scripts call, with the real arithmetic.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x; this.y = y; this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 f = a - b;
            return (float)Math.Sqrt(f.x * f.x + f.y * f.y + f.z * f.z);
        }

        // A zero vector stays zero.
        public static Vector3 Normalize(Vector3 v)
        {
            float boy = Distance(v, new Vector3(0, 0, 0));
            return boy > 1e-5f ? v * (1 / boy) : new Vector3(0, 0, 0);
        }

        public Vector3 normalized => Normalize(this);

        /// <summary>
        /// Trailing zeros are dropped here, so this prints (1, 0, 0); Unity's own format keeps a
        /// fixed number of decimals.
        /// </summary>
        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x; this.y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static float Distance(Vector2 a, Vector2 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
    }

    public struct Quaternion
    {
        Vector3 eksen;
        float radyan;

        public static Quaternion AngleAxis(float angle, Vector3 axis) =>
            new Quaternion { eksen = Vector3.Normalize(axis), radyan = angle * (float)Math.PI / 180f };

        // Rodrigues' rotation of v about the axis.
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 k = q.eksen;
            float cos = (float)Math.Cos(q.radyan), sin = (float)Math.Sin(q.radyan);
            Vector3 kxv = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
            float kv = k.x * v.x + k.y * v.y + k.z * v.z;
            return v * cos + kxv * sin + k * (kv * (1 - cos));
        }
    }
}
