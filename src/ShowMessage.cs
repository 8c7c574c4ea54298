using UnityEngine;

/// <summary>
/// Shows short messages to the player.
/// </summary>
public class ShowMessage : MonoBehaviour
{
    public static ShowMessage msg;

    void Start()
    {
        ShowMessage.msg = this;
    }

    public void showMsg(string text)
    {
        Debug.Log(text);
    }
}
