// Stand-in for the Unity engine's maths (Vector3, Quaternion, Mathf, Random) and its frame clock (Time);
// rotations are handed to System.Numerics.
using System;
using System.Globalization;
using Numerics = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		internal static Vector3 From(Numerics.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Quaternion {
		internal Numerics.Quaternion value;

		public static Quaternion identity => new Quaternion { value = Numerics.Quaternion.Identity };

		// The rotation that turns (0, 0, 1) toward forward, keeping up as near (0, 1, 0) as it can.
		public static Quaternion LookRotation(Vector3 forward) {
			Numerics.Vector3 z = Numerics.Vector3.Normalize(new Numerics.Vector3(forward.x, forward.y, forward.z));
			Numerics.Vector3 x = Numerics.Vector3.Normalize(Numerics.Vector3.Cross(Numerics.Vector3.UnitY, z));
			Numerics.Vector3 y = Numerics.Vector3.Cross(z, x);
			Numerics.Matrix4x4 basis = new Numerics.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
			return new Quaternion { value = Numerics.Quaternion.CreateFromRotationMatrix(basis) };
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			return new Quaternion { value = Numerics.Quaternion.Slerp(a.value, b.value, Math.Clamp(t, 0, 1)) };
		}
	}

	public static class Mathf {
		public static float Floor(float f) => (float)Math.Floor(f);
	}

	public static class Random {
		// The draws' source; a test may put its own in.
		public static System.Random generator = new System.Random();

		public static float value => (float)generator.NextDouble();
	}

	public static class Time {
		// The frame's seconds, set by the host.
		public static float deltaTime { get; set; }
	}
}
