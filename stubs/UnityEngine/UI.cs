// Stand-in for Unity's UI (UnityEngine.UI) and scene loading (UnityEngine.SceneManagement).
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = new Color(1f, 1f, 1f);
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text = "";
		public Color color = new Color(1f, 1f, 1f);
	}

	/// <summary>
	/// No onClick here, unlike Unity's Button; SceneBuilder.tap calls the methods instead.
	/// </summary>
	public class Button : Behaviour
	{
	}
}

namespace UnityEngine.SceneManagement
{
	// 読み込みはフレームの終わり（EngineLoop.runFrame）
	public static class SceneManager
	{
		internal static string pending;

		public static void LoadScene(string sceneName)
		{
			pending = sceneName;
		}
	}
}
