// Small replacement for the NGUI library (not NGUI): the widgets the game binds. Nothing is drawn:
// a label keeps its text, a sprite its name.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UIFont
{
}

public class UIGrid : MonoBehaviour
{
}

public class UIAnchor : MonoBehaviour
{
	public bool reStretch;
}

/// <summary>
/// Lays its active children out in a column, one rowHeight apart.
/// </summary>
public class UITable : MonoBehaviour
{
	private float rowHeight = 100;

	public void Reposition()
	{
		int row = 0;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (child.gameObject.activeSelf)
				child.localPosition = new Vector3(0, -rowHeight * row++, 0);
		}
	}
}
