using UnityEngine;

/// <summary>
/// This is generic bullet prefab script.  Is used for nozzle lasers, and flying arms lasers.
/// </summary>

public class SimpleBullet : MonoBehaviour
{	
	public float speed = 10.0f;
	public float lifeTime = 0.5f;
	public float dist = 10000.0f;
	
	private float spawnTime = 0;
	private Transform tr;
	
	void OnEnable()
	{
		tr = transform;
		// Set in OnEnable, so the lifetime restarts each time the object is enabled.
		spawnTime = Time.time;
	}
	
	void Update()
	{
		tr.position += tr.forward * speed * Time.deltaTime;
		dist -= speed * Time.deltaTime;
		
		// Destroyed on whichever runs out first, lifetime or remaining distance.
		if (Time.time > spawnTime + lifeTime || dist < 0)
			Spawner.Destroy(gameObject);
	}
}
