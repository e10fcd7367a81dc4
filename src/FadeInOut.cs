using UnityEngine;

/// <summary>
/// The level's full-screen fade. Scripts drive it through fadeDir (1 covers the screen, -1 uncovers
/// it) and fadeSpeed (alpha per second).
/// </summary>
public class FadeInOut : MonoBehaviour
{
	public static int fadeDir = -1;
	public static float fadeSpeed = 0.3f;

	public Texture2D fadeOutTexture;
	public float alpha;

	void OnGUI()
	{
		alpha = Mathf.Clamp01(alpha + fadeDir * fadeSpeed * Time.deltaTime);
		GUI.color = new Color(0, 0, 0, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}
}
