// Stand-in for the Unity engine: position, rotation and scale in a parent hierarchy.
namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;
        Quaternion localRotationValue = Quaternion.identity;

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                parentTransform = value;
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        /// <summary>Setting a rotation normalises it, so writing 180 into y means a half turn.</summary>
        public Quaternion localRotation
        {
            get { return localRotationValue; }
            set { localRotationValue = value.Normalized(); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotationValue : parentTransform.rotation * localRotationValue; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value.Normalized(); }
        }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(float x, float y, float z)
        {
            position = position + rotation * new Vector3(x, y, z);
        }

        /// <summary>Turns the object to face the target, keeping it upright.</summary>
        public void LookAt(Transform target)
        {
            Vector3 forward = target.position - position;
            double length = System.Math.Sqrt(forward.x * forward.x + forward.y * forward.y + forward.z * forward.z);
            if (length == 0) return;
            double yaw = System.Math.Atan2(forward.x, forward.z) / 2;
            double pitch = -System.Math.Asin(forward.y / length) / 2;
            rotation = new Quaternion(0, (float)System.Math.Sin(yaw), 0, (float)System.Math.Cos(yaw))
                * new Quaternion((float)System.Math.Sin(pitch), 0, 0, (float)System.Math.Cos(pitch));
        }

        internal bool IsUnder(Transform ancestor)
        {
            for (Transform t = this; t != null; t = t.parentTransform)
                if (t == ancestor) return true;
            return false;
        }

        /// <summary>A copy's transform stands at the original's world place, with no parent.</summary>
        internal void Detach(Transform original)
        {
            parentTransform = null;
            localPosition = original.position;
            localRotationValue = original.rotation;
        }

        Vector3 TransformPoint(Vector3 point)
        {
            Vector3 inParent = localPosition + localRotationValue * Scale(point, localScale, false);
            return parentTransform == null ? inParent : parentTransform.TransformPoint(inParent);
        }

        Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 inParent = parentTransform == null ? point : parentTransform.InverseTransformPoint(point);
            return Scale(Quaternion.Inverse(localRotationValue) * (inParent - localPosition), localScale, true);
        }

        static Vector3 Scale(Vector3 v, Vector3 s, bool divide)
        {
            return divide ? new Vector3(v.x / s.x, v.y / s.y, v.z / s.z) : new Vector3(v.x * s.x, v.y * s.y, v.z * s.z);
        }
    }

    /// <summary>The transform of a UI element.</summary>
    public class RectTransform : Transform
    {
    }
}
