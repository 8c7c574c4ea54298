/*
 * Created only for level 0; Start stores the instance in a static field, and updateStoreFps1 logs
 * the saved coin count.
 */
using UnityEngine;

/// <summary>
/// The store of scene 0.
/// </summary>
public class StoreFps1 : MonoBehaviour
{
    public static StoreFps1 storeScript;

    void Start()
    {
        StoreFps1.storeScript = this;
    }

    public void updateStoreFps1()
    {
        // Logs 0 while Coins has never been set.
        Debug.Log("Store coins: " + PlayerPrefs.GetInt("Coins"));
    }
}
