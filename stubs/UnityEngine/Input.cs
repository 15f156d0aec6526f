// Stand-in for the Unity engine, not Unity's own code: input, the camera and the 2D ray test.
// The start sets the keys held and the touches down before each frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static readonly HashSet<string> keys = new HashSet<string>();
		public static readonly List<Touch> touches = new List<Touch>();
		internal static HashSet<string> lastKeys = new HashSet<string>();

		public static bool GetKey(string name) => keys.Contains(name);
		public static bool GetKeyDown(string name) => keys.Contains(name) && !lastKeys.Contains(name);
		public static bool GetKeyUp(string name) => !keys.Contains(name) && lastKeys.Contains(name);
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	// Orthographic: an 800 x 480 pixel screen at 100 pixels a unit, its centre at world (0, 0).
	public class Camera
	{
		public static readonly Camera main = new Camera();

		public Ray ScreenPointToRay(Vector3 pixels) =>
			new Ray { origin = new Vector3((pixels.x - 400) / 100, (pixels.y - 240) / 100, -10), direction = new Vector3(0, 0, 1) };

		public Vector3 WorldToScreenPoint(Vector3 point) => new Vector3(point.x * 100 + 400, point.y * 100 + 240, point.z + 10);
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		// The collider whose box holds the point, nearest the camera first, ties to the oldest.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D
		{
			collider = Player.Colliders().Where(c => c.Holds(origin))
				.OrderBy(c => c.transform.position.z).ThenBy(c => c.id).FirstOrDefault()
		};
	}
}
