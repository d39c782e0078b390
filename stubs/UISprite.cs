// Stand-in for NGUI's UISprite: holds the fill amount that a filled sprite would draw.
using UnityEngine;

public class UISprite : MonoBehaviour {
	public float fillAmount;
}
