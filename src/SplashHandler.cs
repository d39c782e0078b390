using UnityEngine;

public class SplashHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		progress = 0;
	}

	public GameObject loadingSP;
	private float progress;
	// Update is called once per frame
	void Update () {
		// Grows by a fixed amount per frame, so the bar takes about 200 frames (roughly 3.3 s at
		// 60 fps).
		progress += 0.005f;
		loadingSP.GetComponent<UISprite>().fillAmount = progress;
		if (progress >= 1)
		        {
		                // Loads the next scene by build index.
		                Application.LoadLevel (Application.loadedLevel + 1);
		        }
	}
}
