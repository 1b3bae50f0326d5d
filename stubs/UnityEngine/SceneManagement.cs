// Stand-in for the Unity engine: scenes, which are the builders the host registered (Player.RegisterScene).
using UnityEngine.Internal;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

		public static void LoadScene(string sceneName, LoadSceneMode mode) { Player.LoadScene(sceneName, mode); }

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			var op = new AsyncOperation { m_Scene = sceneName, m_Mode = mode };
			Player.LoadSceneAsync(op);
			return op;
		}
	}
}
