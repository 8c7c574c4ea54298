using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows Unity Ads videos.
/// </summary>
public class UnityAds : MonoBehaviour
{
    public static UnityAds unityads;

    void Start()
    {
        UnityAds.unityads = this;
        Advertisement.Initialize(AdsIds.unityId);
    }

    /// <summary>
    /// False means no video was ready and nothing was shown.
    /// </summary>
    public bool ShowAds()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            return true;
        }
        return false;
    }
}
