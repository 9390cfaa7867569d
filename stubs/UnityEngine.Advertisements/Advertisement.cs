// Stand-in for the Unity Ads service (an ad network, not rebuilt here). Show returns at once; the
// result reaches the callback on the next frame, when the video closes.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isInitialized;
		// How the player ends the next video: watched by default; a test may choose Skipped or Failed.
		public static ShowResult playerChoice = ShowResult.Finished;

		public static void Initialize(string appId, bool testMode) { isInitialized = true; }

		public static bool IsReady(string zone) => isInitialized;

		public static void Show(string zone, ShowOptions options)
		{
			var result = isInitialized ? playerChoice : ShowResult.Failed;
			Engine.Print("video ad " + zone);
			Engine.nextFrame.Add(() => { Engine.Print("video ad closed: " + result); options.resultCallback?.Invoke(result); });
		}
	}
}
