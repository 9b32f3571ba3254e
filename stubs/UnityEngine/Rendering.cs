// Stand-in for the Unity engine's rendering and picking: Renderer, Collider, Material, textures,
// the perspective Camera and Physics.Raycast. There is no renderer here; every model is blank
// placeholder art, a box 0.3 units wide around its position.
using System;

namespace UnityEngine {

	public class Renderer : Component {
		Material[] mMaterials = new Material[1];

		public Material[] materials {
			get { return (Material[])mMaterials.Clone(); }
			set { mMaterials = (Material[])value.Clone(); }
		}

		public Material material {
			get { return mMaterials[0]; }
			set { mMaterials[0] = value; }
		}

		/// <summary>
		/// The box is a fixed 0.3 units on each side around the position, unlike Unity, which takes
		/// bounds from the mesh.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, new Vector3(0.3f, 0.3f, 0.3f)); } }

		internal override Component Clone() {
			Renderer r = (Renderer)base.Clone();
			r.mMaterials = (Material[])mMaterials.Clone();
			return r;
		}
	}

	public class Collider : Component {
	}

	public class Material : Object {
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
		public Texture2D() { }
		public Texture2D(int width, int height) { }

		/// <summary>
		/// SetPixel and Apply do nothing in this stub, unlike Unity, which writes and uploads pixel
		/// data.
		/// </summary>
		public void SetPixel(int x, int y, Color color) { }
		public void Apply() { }
	}

	public class Sprite : Object {
	}

	public class Camera : Behaviour {
		float fieldOfView = 60;

		// The first camera in the scene.
		public static Camera main {
			get {
				// No MainCamera tag is checked here, unlike Unity, whose main is the first enabled
				// camera tagged MainCamera.
				foreach (GameObject go in Engine.Objects) {
					Camera c = go.GetComponent<Camera>();
					if (c != null && go.activeInHierarchy) return c;
				}
				return null;
			}
		}

		float TanHalf { get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		// Screen origin at the bottom left, as in Unity.
		public Ray ScreenPointToRay(Vector3 p) {
			float nx = 2 * p.x / Screen.width - 1;
			float ny = 2 * p.y / Screen.height - 1;
			Vector3 dir = new Vector3(nx * TanHalf * Aspect, ny * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * dir);
		}

		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float sx = (v.x / (v.z * TanHalf * Aspect) + 1) * 0.5f * Screen.width;
			float sy = (v.y / (v.z * TanHalf) + 1) * 0.5f * Screen.height;
			return new Vector3(sx, sy, v.z);
		}
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		// The nearest collider on an active object whose renderer's box the ray crosses.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			float best = distance;
			foreach (GameObject go in Engine.Objects) {
				if (go.collider == null || go.renderer == null || !go.activeInHierarchy) continue;
				float t;
				if (Cross(ray, go.renderer.bounds, out t) && t <= best) {
					best = t;
					hitInfo.collider = go.collider;
				}
			}
			return hitInfo.collider != null;
		}

		static bool Cross(Ray ray, Bounds b, out float hit) {
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { b.min.x, b.min.y, b.min.z };
			float[] hi = { b.max.x, b.max.y, b.max.z };
			hit = 0;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(d[i]) < 1e-9) {
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			hit = near;
			return true;
		}
	}
}
