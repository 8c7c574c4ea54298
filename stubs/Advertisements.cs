// Stand-in for the Unity Ads SDK, which can't be had here. No network: a video is ready at once
// while Advertisement.Fill is on.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>
        /// Off plays "the network has no ad".
        /// </summary>
        public static bool Fill = true;
        private static bool ready;

        public static void Initialize(string gameId)
        {
            ready = Fill;
        }

        public static bool IsReady()
        {
            return ready;
        }

        public static void Show()
        {
            if (ready)
            {
                Debug.Log("Unity Ads video shown");
                ready = Fill;
            }
        }
    }
}
