// Stand-in for the engine's ads service (UnityEngine.Advertisements): records the game id it was
// started with; no network.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported { get { return true; } }
		public static bool allowPrecache;
		public static string gameId;

		public static void Initialize(string id, bool test) { gameId = id; }
	}
}
