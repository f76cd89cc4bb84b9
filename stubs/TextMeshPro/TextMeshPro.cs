// Stand-in for TextMesh Pro (Unity Technologies; not in this repository): text in the world, on a tile or a board.
namespace TMPro
{
	public class TextMeshPro : TMP_Text
	{
	}
}
