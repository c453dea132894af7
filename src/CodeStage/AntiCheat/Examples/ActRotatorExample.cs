using UnityEngine;

namespace CodeStage.AntiCheat.Examples
{
	[AddComponentMenu("")] // hide from components menu for users
	public class ActRotatorExample : MonoBehaviour
	{
		/// <summary>
		/// Degrees per second around the Y axis. The inspector limits it to 1 to 100.
		/// </summary>
		[Range(1f, 100f)] public float speed = 5;

		void Update ()
		{
			// Scaling by deltaTime makes the turn rate the same at any frame rate.
			transform.Rotate (0, speed * Time.deltaTime, 0);
		}
	}
}
