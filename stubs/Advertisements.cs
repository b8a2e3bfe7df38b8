// Stand-in for the Unity engine's ad service (UnityEngine.Advertisements): no ads are shown. An ad
// is always ready, and Show reports the viewer's outcome, Engine.adResult, Finished unless set.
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
        public static bool IsReady(string placementId) => true;
        public static void Show(string placementId, ShowOptions showOptions) => showOptions.resultCallback?.Invoke(Engine.adResult);
    }
}
