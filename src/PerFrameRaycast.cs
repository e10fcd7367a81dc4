using UnityEngine;

///<summary>
/// to avoid multiple calls to Physics.Raycast that cast the exact same ray, we only cast it once every frame
/// from the first entity that needs it. Using caching, the other entities will only need to fetch the RaycastHit from the nozzle as their
/// direction equals it's own.
///</summary>
///<remarks>
/// Attach this script to the nozzle.
/// Using caching also saves CPU by avoiding multiple raycasts per frame.
/// ///</remarks>

public class PerFrameRaycast : MonoBehaviour
{
	
	
		private RaycastHit hitInfo; // cached;
	private Transform tr;   // transformation
	
		void Awake()
	{
		tr = transform;
	}
	
		void Update()
	{
		// Reset first so a miss leaves an empty hit, not last frame's.
		hitInfo = new RaycastHit();
		// The bool result is ignored; callers detect a miss from the empty hit.
		Physics.Raycast(tr.position, tr.forward, out hitInfo);
	}
	
	// called by laser
		public	RaycastHit GetHitInfo()
	{
		// Holds this frame's result only after this object's Update has run.
		return hitInfo;
	}
	
}
