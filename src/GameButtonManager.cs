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

        GameObject obj;
        if (selfFlg) {
            obj = GameObject.FindGameObjectWithTag("GameManager");
        } else{
            // With selfFlg false, the message goes to the root object of this button's hierarchy
            // instead.
            obj = gameObject.transform.root.gameObject;
        }

        // call with parameter string array
        if ((intArgument != 0 && strArgument != string.Empty) || arrFlg)
        {
            string[] args;
            string s = intArgument.ToString();
            args = new string[] { s, strArgument };
            obj.SendMessage(functionName, args);

        }   // call with parameter generic
        else if (intArgument != 0)
        {
            obj.SendMessage(functionName, intArgument);

        }   // call with parameter string
        else if (strArgument != string.Empty)
        {
            obj.SendMessage(functionName, strArgument);

        }   // witout parameter
        else
        {
            obj.SendMessage(functionName);
        }
    }
}
