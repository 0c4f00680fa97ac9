// Stand-in for the Simple Waypoint System's path mover: a straight path along the object's forward
// direction stands in for the spline; no waypoints, tweens, loops or events.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public float speed;
		bool paused;

		void Update()
		{
			if (!paused)
				transform.localPosition += transform.TransformDirection(Vector3.forward) * speed;
		}

		public void Pause()
		{
			paused = true;
		}

		public void Resume()
		{
			paused = false;
		}
	}
}
