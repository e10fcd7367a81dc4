using UnityEngine;

public class CopyRotation : MonoBehaviour
{
	
	/// <summary>
	/// Rotation is copied each frame rather than inherited through parenting.
	/// </summary>
	public Transform sourceRotation;
	public Vector3 addLocalRotation;  // set this on shoulder cube
	
	void LateUpdate()
	{
		
		// emulates parenting.
		
		transform.rotation = sourceRotation.rotation;  
		// Applied after the copy, so the offset is relative to the source's rotation.
		transform.localRotation = transform.localRotation * Quaternion.Euler(addLocalRotation);
		
	}
}
