// Plain stand-in for the engine's ad service (not its code): there is no ad, as with no network,
// unless a test's own call readies one and says how it ends.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static ShowResult? readied;
        static float length, left;
        static ShowResult ending;
        static Action<ShowResult> callback;

        public static bool isShowing { get; private set; }

        public static void Initialize(string gameId, bool testMode) { }

        public static bool IsReady(string placementId) => readied.HasValue;

        public static void Show(string placementId, ShowOptions options)
        {
            if (!readied.HasValue) return;
            ending = readied.Value;
            readied = null;
            callback = options?.resultCallback;
            left = length;
            isShowing = true;
        }

        /// <summary>For tests only: the next ad is ready, shows for the given real seconds and ends so.</summary>
        public static void Ready(ShowResult result, float seconds)
        {
            readied = result;
            length = seconds;
        }

        internal static void Tick(float realSeconds)
        {
            if (!isShowing) return;
            left -= realSeconds;
            if (left > 0f) return;
            isShowing = false;
            callback?.Invoke(ending);
        }
    }
}
