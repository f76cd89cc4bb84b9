// Stand-in for the Unity engine (not in this repository): Sprite, Renderer and SpriteRenderer (sprite, color).
namespace UnityEngine
{
	public sealed class Sprite : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}
}
