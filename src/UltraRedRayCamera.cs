using UnityEngine;

public class UltraRedRayCamera : MonoBehaviour {
public Material mat;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnRenderImage (RenderTexture source, RenderTexture destination)
	{
		// Runs every frame, so mat must be assigned in the inspector.
		Graphics.Blit (source, destination, mat);
	}
}
