// Stand-in for the 2D Toolkit button plug-in (not its code): a click on its object while it is
// enabled sends messageName to targetObject with itemNumber.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";
    public int itemNumber;

    internal void Click()
    {
        if (targetObject != null && messageName != "") targetObject.SendMessage(messageName, itemNumber);
    }
}
