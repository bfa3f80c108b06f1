// Stand-in for SDK_Manager_IOS, the project's iOS native bridge; the code calls only CopyToClipboard
// (UIInviteNumber copies an invite code). Written for this project: there is no system clipboard
// here, the text is logged.
using UnityEngine;

public class SDK_Manager_IOS
{
    public static void CopyToClipboard(string text)
    {
        Debug.Log("SDK_Manager_IOS.CopyToClipboard: " + text);
    }
}
