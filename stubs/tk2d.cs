// Stand-in for 2D Toolkit, outside code: tk2dSprite and tk2dTextMesh, with only the colour they are drawn with.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}

public class tk2dTextMesh : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}
