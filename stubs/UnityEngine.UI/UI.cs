// Stand-in for the Unity engine's UI scripting API (UnityEngine.UI), not the engine: a label's text
// and an image's sprite, which the start shows as text.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text { get; set; } = "";
	}

	public class Image : Component
	{
		public Sprite sprite { get; set; }
	}
}
