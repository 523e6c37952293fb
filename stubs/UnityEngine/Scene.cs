// Stand-in for the Unity 4 engine (UnityEngine): physics queries, rendering settings, cameras,
// lights, audio and assets, holding the values the scripts set; nothing is drawn or played.
namespace UnityEngine
{
	public class Collider : Component
	{
	}

	/// <summary>
	/// An axis-aligned box around the object's position.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public struct RaycastHit
	{
		public Vector3 normal;
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>
		/// Casts against the box colliders of active objects and gives the nearest hit within
		/// maxDistance; a ray that starts inside a box does not hit it.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			bool hit = false;
			foreach (GameObject go in Engine.objects)
			{
				BoxCollider box = go.GetComponent(typeof(BoxCollider)) as BoxCollider;
				if (box == null || !go.activeInHierarchy)
				{
					continue;
				}
				Vector3 centre = go.transform.position + box.center;
				float[] o = { origin.x - centre.x, origin.y - centre.y, origin.z - centre.z };
				float[] d = { direction.x, direction.y, direction.z };
				float[] half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
				float enter = float.NegativeInfinity;
				float exit = float.PositiveInfinity;
				int axis = 0;
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					if (d[i] == 0)
					{
						miss = o[i] < -half[i] || o[i] > half[i];
						continue;
					}
					float t1 = (-half[i] - o[i]) / d[i];
					float t2 = (half[i] - o[i]) / d[i];
					if (t1 > t2)
					{
						float swap = t1;
						t1 = t2;
						t2 = swap;
					}
					if (t1 > enter)
					{
						enter = t1;
						axis = i;
					}
					exit = System.Math.Min(exit, t2);
					miss = enter > exit;
				}
				if (miss || enter < 0 || enter > nearest)
				{
					continue;
				}
				float[] normal = new float[3];
				normal[axis] = d[axis] > 0 ? -1 : 1;
				nearest = enter;
				hit = true;
				hitInfo.normal = new Vector3(normal[0], normal[1], normal[2]);
				hitInfo.transform = go.transform;
			}
			return hit;
		}
	}

	public class Material : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static Color fogColor;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Light : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class AudioSource : Behaviour
	{
		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		// Nothing is played, so a one-shot leaves no state behind.
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}
}
