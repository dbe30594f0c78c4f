// Stand-in for Unity's Transform. A child's world position is its parent's position plus the parent's
// rotation applied to its localPosition scaled by the parent's scale, down the chain; rotations compose,
// and SetParent keeps the world position, rotation and scale unless told otherwise.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space
    {
        World = 0,
        Self = 1
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();
        private Transform m_Parent;

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        /// <summary>
        /// This stub has only a getter; in Unity, parent can also be assigned, which works like
        /// SetParent and keeps the world position, rotation and scale.
        /// </summary>
        public Transform parent
        {
            get { return m_Parent; }
        }

        public Transform root
        {
            get { return m_Parent == null ? this : m_Parent.root; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        internal List<Transform> Children
        {
            get { return children; }
        }

        public Vector3 position
        {
            get { return m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition); }
            set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }

        /// <summary>
        /// Private in this stub, as is InverseTransformPoint below; Unity's Transform has both as
        /// public methods.
        /// </summary>
        private Vector3 TransformPoint(Vector3 point)
        {
            Vector3 local = localPosition + localRotation * Vector3.Scale(point, localScale);
            return m_Parent == null ? local : m_Parent.TransformPoint(local);
        }

        /// <summary>
        /// The way back from TransformPoint; along a zero scale component the point is put at 0.
        /// </summary>
        private Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 local = Quaternion.Inverse(localRotation) * ((m_Parent == null ? point : m_Parent.InverseTransformPoint(point)) - localPosition);
            return Unscale(local, localScale);
        }

        private static Vector3 Unscale(Vector3 value, Vector3 scale)
        {
            return new Vector3(scale.x == 0 ? 0 : value.x / scale.x, scale.y == 0 ? 0 : value.y / scale.y, scale.z == 0 ? 0 : value.z / scale.z);
        }

        private Vector3 WorldScale()
        {
            Vector3 parentScale = m_Parent == null ? Vector3.one : m_Parent.WorldScale();
            return Vector3.Scale(parentScale, localScale);
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? localRotation : m_Parent.rotation * localRotation; }
            set { localRotation = m_Parent == null ? value.normalized : Quaternion.Inverse(m_Parent.rotation) * value.normalized; }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = WorldScale();
            if (m_Parent != null)
                m_Parent.children.Remove(this);
            m_Parent = parent;
            if (parent != null)
                parent.children.Add(this);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                Vector3 parentScale = parent == null ? Vector3.one : parent.WorldScale();
                localScale = Unscale(worldScale, parentScale);
            }
            Engine.Refresh(gameObject);
        }

        public void Translate(Vector3 translation)
        {
            Translate(translation, Space.Self);
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.Self ? rotation * translation : translation;
        }

        public void Rotate(Vector3 eulers)
        {
            localRotation = localRotation * Quaternion.Euler(eulers);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle));
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }
    }
}
