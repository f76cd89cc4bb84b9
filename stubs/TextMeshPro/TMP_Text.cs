// Stand-in for TextMesh Pro (Unity Technologies; not in this repository): the text of a TextMeshPro or TextMeshProUGUI component (its color is the Graphic's).
using UnityEngine.UI;

namespace TMPro
{
	public abstract class TMP_Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
	}
}
