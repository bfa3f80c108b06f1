// Stand-in for LJSDK, the Android channel SDK bridge (sign-in, charge, pay) that AndroidSDKDemo and
// NewVersionBuilderStep call, written for this project from those callers. There is no channel here:
// the channel label is empty, Login reports no user (the login-failed callback), and charge/pay always
// answer failed/unpaid through their failed callbacks. Nothing is granted unless a test's own call sets
// AnswerPaidOnce, which makes the next pay answer through the paid callback.
using System.Collections.Generic;
using UnityEngine;

public class LJSDK
{
    public delegate void OnUserLoginInDelegate(string result);
    public delegate void OnUserChargeDelegate(string result);
    public delegate void OnUserPayDelegate(string result);
    public delegate void OnUserLogOutDelegate(string result);

    public OnUserLoginInDelegate OnUserLoginInSuccessfullEvent;
    public OnUserLoginInDelegate OnUserLoginInFailedEvent;
    public OnUserChargeDelegate OnUserChargeSuccessfullEvent;
    public OnUserChargeDelegate OnUserChargeFailedEvent;
    public OnUserPayDelegate OnUserPaySuccessfullEvent;
    public OnUserPayDelegate OnUserPayFailedEvent;
    public OnUserLogOutDelegate OnUserLogOutEvent;

    public bool AnswerPaidOnce;     // only a test's own call sets it

    private static readonly LJSDK instance = new LJSDK();

    public static LJSDK Instance { get { return instance; } }

    public string getChannelLabel()
    {
        return string.Empty;
    }

    public void Login(string customParams)
    {
        Debug.Log("LJSDK.Login: no channel SDK in this player, no user signed in");
        if (OnUserLoginInFailedEvent != null)
        {
            var reply = new Dictionary<string, string> { { "failtips", "no channel SDK" }, { "customparams", customParams } };
            OnUserLoginInFailedEvent(LitJson.JsonMapper.ToJson(reply));
        }
    }

    public void Logout(string customParams)
    {
        Debug.Log("LJSDK.Logout");
        if (OnUserLogOutEvent != null) OnUserLogOutEvent(customParams);
    }

    public void charge(string itemName, int unitPrice, int defaultCount, string callBackInfo, string callBackUrl)
    {
        Debug.Log("LJSDK.charge " + itemName + ": not paid");
        if (OnUserChargeFailedEvent != null) OnUserChargeFailedEvent("not paid");
    }

    public void pay(int unitPrice, string unitName, int count, string callBackInfo, string callBackUrl)
    {
        bool paid = AnswerPaidOnce;
        AnswerPaidOnce = false;
        Debug.Log("LJSDK.pay " + unitPrice + " " + unitName + " x" + count + " (" + callBackInfo + "): " + (paid ? "paid" : "not paid"));
        if (paid && OnUserPaySuccessfullEvent != null) OnUserPaySuccessfullEvent("paid");
        else if (!paid && OnUserPayFailedEvent != null) OnUserPayFailedEvent("not paid");
    }

    public void exit()
    {
        Debug.Log("LJSDK.exit");
    }

    public void showAndroidToast(string msg)
    {
        Debug.Log("LJSDK toast: " + msg);
    }
}
