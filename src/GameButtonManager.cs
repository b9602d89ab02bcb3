// UIButton prefab attached to GameObject can call to
using UnityEngine;

/// <summary>
/// Sends a button click to a handler method by name with SendMessage, so a misspelled name fails
/// only at run time.
/// </summary>
public class GameButtonManager : MonoBehaviour
{
    public string functionName;
    public int intArgument;
    public string strArgument;

    public bool selfFlg = true;

    // for noy UIButton prefabs, attach script to gameObject
    // and perform settings on script to call & duplicate UIButton Prefab

    public bool arrFlg = false;

    // calling
    void OnClick()
    {
        // An empty name turns the button off completely.
        if (functionName == string.Empty) return;

        GameObject receiver;
        if (selfFlg) {
            receiver = GameObject.FindGameObjectWithTag("GameManager");
        } else{
            // With selfFlg false, the message goes to the root object of this button's hierarchy
            // instead.
            receiver = gameObject.transform.root.gameObject;
        }

        // call with parameter string array
        if ((intArgument != 0 && strArgument != string.Empty) || arrFlg)
        {
            string[] args;
            args = new string[] { intArgument.ToString(), strArgument };
            receiver.SendMessage(functionName, args);

        }   // call with parameter generic
        else if (intArgument != 0)
        {
            receiver.SendMessage(functionName, intArgument);

        }   // call with parameter string
        else if (strArgument != string.Empty)
        {
            receiver.SendMessage(functionName, strArgument);

        }   // witout parameter
        else
        {
            receiver.SendMessage(functionName);
        }
    }
}
