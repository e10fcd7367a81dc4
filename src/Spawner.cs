using UnityEngine;

/// <summary>
/// Removes spent objects such as bullets.
/// </summary>
public static class Spawner
{
	public static void Destroy(GameObject objectToDestroy)
	{
		Object.Destroy(objectToDestroy);
	}
}
