// Stand-in for TextMesh Pro (Unity Technologies; not in this repository): text on the UI canvas.
namespace TMPro
{
	public class TextMeshProUGUI : TMP_Text
	{
	}
}
