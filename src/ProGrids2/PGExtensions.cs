/*
 * Small helpers: a linear membership test on Transform arrays, the sum of a vector's three
 * components, and whether a point lies in a camera's view.
 */
using UnityEngine;

namespace ProGrids2 {
	public static class PGExtensions {
		public static bool Contains(this Transform[] t_arr, Transform t) {
			for(int i = 0; i < t_arr.Length; i++)
				if(t_arr[i] == t)
					return true;
			return false;
		}

		public static float Sum(this Vector3 v) {
			return v[0] + v[1] + v[2];
		}

		public static bool InFrustum(this Camera cam, Vector3 point) {
			Vector3 v = cam.WorldToViewportPoint(point);

			// Viewport x and y in 0 to 1 are on screen, and z at or above 0 is in front of the
			// camera.
			return v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f && v.z >= 0f;
		}
	}
}
