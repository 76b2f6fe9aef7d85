// Stand-in for the Unity engine (UnityEngine): Transform and RectTransform. A child's position follows its
// parent's (offset only: parents' rotation and scale are not applied). Not a rebuild of Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Quaternion rotation { get; set; } = new Quaternion(0, 0, 0, 1);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent => parentTransform;
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>Moves this transform under another one, keeping its world position.</summary>
        public void SetParent(Transform newParent)
        {
            var world = position;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            position = world;
        }

        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.AngleAxis(eulers.y, new Vector3(0, 1, 0)) * Quaternion.AngleAxis(eulers.x, new Vector3(1, 0, 0)) * Quaternion.AngleAxis(eulers.z, new Vector3(0, 0, 1));
        }

        /// <summary>Turns the transform about an axis through a world point, by angle degrees.</summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        internal IEnumerable<Transform> Children() => children.ToArray();

        internal Transform Root() => parentTransform == null ? this : parentTransform.Root();

        internal void CopyFrom(Transform original, Transform newParent)
        {
            parentTransform = newParent;
            newParent?.children.Add(this);
            localPosition = newParent == null ? original.position : original.localPosition;
            localScale = original.localScale;
            rotation = original.rotation;
            ((RectTransform)this).sizeDelta = ((RectTransform)original).sizeDelta;
        }
    }

    /// <summary>Every GameObject's transform is a RectTransform here.</summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);

        /// <summary>The offset from the parent's position.</summary>
        public Vector2 anchoredPosition
        {
            get => new Vector2(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }
}
