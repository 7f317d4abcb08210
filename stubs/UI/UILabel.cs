// Stand-in for the UI kit's label (NGUI's UILabel): the text it shows.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
