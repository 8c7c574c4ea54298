using UnityEngine;

/// <summary>
/// The play screen of the other scenes.
/// </summary>
public class PlayUI : MonoBehaviour
{
    public static PlayUI playUIScript;

    void Start()
    {
        PlayUI.playUIScript = this;
    }

    public void updatePlayData()
    {
        Debug.Log("Play coins: " + PlayerPrefs.GetInt("Coins"));
    }
}
