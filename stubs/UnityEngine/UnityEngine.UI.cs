// Stand-in for the Unity engine's UI (UnityEngine.UI): only what the game's scripts call. Not Unity's code.
namespace UnityEngine.UI
{
	public class Image {
		public bool enabled = true;
	}
}
