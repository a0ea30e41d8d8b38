// Stand-in for NGUI's UILabel (not NGUI's code): holds the text the label shows; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}
