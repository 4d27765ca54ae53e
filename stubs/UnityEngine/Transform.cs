// Stand-in for the Unity engine: Transform and Vector3. The only rotation is the
// forward direction that LookAt turns: Translate moves along the local axes it gives, or in world
// space when asked.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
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

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public void Normalize()
        {
            float length = Distance(this, new Vector3(0, 0, 0));
            if (length > 1E-05f)
            {
                x /= length;
                y /= length;
                z /= length;
            }
            else
            {
                x = y = z = 0;
            }
        }
    }

    public enum Space
    {
        World,
        Self
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field: in Unity a child's world position follows its parent, but here moving a
        /// parent leaves its children where they are.
        /// </summary>
        public Vector3 position;
        public Vector3 forward { get; private set; } = new Vector3(0, 0, 1);
        public Transform parent { get; private set; }
        List<Transform> children = new List<Transform>();

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            gameObject.ChangeHierarchy(() =>
            {
                if (parent != null)
                {
                    parent.children.Remove(this);
                }
                parent = newParent;
                if (parent != null)
                {
                    parent.children.Add(this);
                }
            });
        }

        public void Translate(float x, float y, float z)
        {
            Translate(x, y, z, Space.Self);
        }

        public void Translate(float x, float y, float z, Space relativeTo)
        {
            if (relativeTo == Space.Self)
            {
                // The local axes: right is the world's up crossed with forward, up is forward
                // crossed with right.
                Vector3 f = forward;
                Vector3 right = new Vector3(f.z, 0, -f.x);
                right.Normalize();
                Vector3 up = new Vector3(f.y * right.z - f.z * right.y, f.z * right.x - f.x * right.z, f.x * right.y - f.y * right.x);
                Vector3 local = new Vector3(x, y, z);
                x = local.x * right.x + local.y * up.x + local.z * f.x;
                y = local.x * right.y + local.y * up.y + local.z * f.y;
                z = local.x * right.z + local.y * up.z + local.z * f.z;
            }
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = worldPosition - position;
            direction.Normalize();
            forward = direction;
        }
    }
}
