using UnityEngine;

/// <summary>
/// The loading screen, shown until the first interstitial loads.
/// </summary>
public class Loading : MonoBehaviour
{
    public static Loading loadScript;

    void Start()
    {
        Loading.loadScript = this;
    }

    public void HideLoadingDeleay()
    {
        gameObject.SetActive(false);
    }
}
