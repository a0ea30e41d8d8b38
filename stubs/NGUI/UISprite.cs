// Stand-in for NGUI's UISprite (not NGUI's code): holds the name of the sprite shown; nothing is drawn.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public string spriteName = string.Empty;
}
