// Stand-in for the Unity engine (not in this repository): UnityEngine.UI graphics: Graphic (color), Image (sprite), Text (text).
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		Color graphicColor = Color.white;

		public virtual Color color
		{
			get { return graphicColor; }
			set { graphicColor = value; }
		}
	}

	public class MaskableGraphic : Graphic
	{
	}

	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }
	}

	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
	}
}
