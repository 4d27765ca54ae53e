// Stand-in for the Unity engine: Transform, RectTransform and Vector3. There is no rotation:
// Translate moves in world space and LookAt only turns forward.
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

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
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
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = worldPosition - position;
            direction.Normalize();
            forward = direction;
        }
    }

    public class RectTransform : Transform
    {
    }
}
