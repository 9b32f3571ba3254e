// Stand-in for the Unity engine's Transform: parent and ordered children, local pose, and the
// world pose derived from it. Only the members the project's scripts and the host call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Transform : Component, IEnumerable {
		Transform mParent;
		List<Transform> children = new List<Transform>();

		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent {
			get { return mParent; }
			set {
				// Keeps the world position and rotation, as Unity does.
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentRaw(value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParentRaw(Transform value) {
			if (mParent != null) mParent.children.Remove(this);
			mParent = value;
			if (mParent != null) mParent.children.Add(this);
		}

		public Vector3 position {
			get { return mParent == null ? localPosition : mParent.position + mParent.rotation * localPosition; }
			set { localPosition = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * (value - mParent.position); }
		}

		public Quaternion rotation {
			get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
			set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		// Moves along the object's own axes.
		public void Translate(Vector3 translation) {
			position = position + rotation * translation;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public Transform GetChild(int index) { return children[index]; }

		// The direct child of that name, inactive ones included, or null.
		public Transform FindChild(string name) {
			foreach (Transform child in children) {
				if (child.name == name) return child;
			}
			return null;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}
}
