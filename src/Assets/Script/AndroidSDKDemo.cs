using UnityEngine;
using LitJson;
using System;

public class AndroidSDKDemo : MonoBehaviour {
	public static AndroidSDKDemo Instance;
	[HideInInspector]
	public string username;
	[HideInInspector]
	public string uid;
	[HideInInspector]
	public string channelid;
	[HideInInspector]
	public string productcode;
	[HideInInspector]
	public string token;
	[HideInInspector]
	public string channeluid;
	[HideInInspector]
	public string customparams;
	[HideInInspector]
	public string channellabel;
	void Start () {
		Instance = this;
        LJSDK.Instance.OnUserLoginInSuccessfullEvent = new LJSDK.OnUserLoginInDelegate(OnLoginInSuccess);
        LJSDK.Instance.OnUserLoginInFailedEvent = new LJSDK.OnUserLoginInDelegate(OnLoginInFailed);
        LJSDK.Instance.OnUserChargeSuccessfullEvent = new LJSDK.OnUserChargeDelegate(OnChargeSuccess);
        LJSDK.Instance.OnUserChargeFailedEvent = new LJSDK.OnUserChargeDelegate(OnChargeFailed);
		LJSDK.Instance.OnUserPaySuccessfullEvent = new LJSDK.OnUserPayDelegate(OnPaySuccess);
		LJSDK.Instance.OnUserPayFailedEvent = new LJSDK.OnUserPayDelegate(OnPayFailed);
        LJSDK.Instance.OnUserLogOutEvent = new LJSDK.OnUserLogOutDelegate(OnUserLogOut);
	}
	private void OnLoginInSuccess(string result)
    {
        Debug.Log("OnLoginInSuccess result = " + result);
        JsonData resultInfo= JsonMapper.ToObject(result);
		username = (string)resultInfo["username"];
        uid = (string)resultInfo["uid"];
        channelid = (string)resultInfo["channelid"];
        productcode = (string)resultInfo["productcode"];
        token = (string)resultInfo["token"];
        channeluid = (string)resultInfo["channeluid"];
        customparams = (string)resultInfo["customparams"];
        channellabel = (string)resultInfo["channellabel"];
        System.Collections.Generic.List<System.Object> listP = new System.Collections.Generic.List<System.Object>();
        listP.Add(1);
        listP.Add(uid);
        listP.Add(channelid);
        listP.Add(token);
        listP.Add(productcode);
        UIMgr.Single().postMsg(33, listP);
    }
	private void OnLoginInFailed(string result)
    {
        Debug.Log("OnLoginInFailed result = " + result);
        JsonData resultInfo = JsonMapper.ToObject(result);
        string failtips = (string)resultInfo["failtips"];
        string customparams = (string)resultInfo["customparams"];
        System.Collections.Generic.List<System.Object> listP = new System.Collections.Generic.List<System.Object>();
        listP.Add(0);
        UIMgr.Single().postMsg(33, listP);
    }
	
    private void OnChargeSuccess(string result)
    {
        Debug.Log("OnChargeSuccess result = " + result);
        LJSDK.Instance.showAndroidToast("Charge succeed: " + result);
    }
	
    private void OnChargeFailed(string result)
    {
        Debug.Log("OnChargeFailed result = " + result);
        LJSDK.Instance.showAndroidToast("Charge failed: " + result);
    }
	
    private void OnPaySuccess(string result)
    {
        Debug.Log("OnPaySuccess result = " + result);
        LJSDK.Instance.showAndroidToast("Pay succeed: " + result);
		System.Collections.Generic.List<System.Object> listP = new System.Collections.Generic.List<System.Object>();
		listP.Add(1);
		listP.Add(1);
		UIMgr.Single().postMsg(23, listP);
    }
	
    private void OnPayFailed(string result)
    {
        Debug.Log("OnPayFailed result = " + result);
        LJSDK.Instance.showAndroidToast("Pay failed : " + result);
		
		System.Collections.Generic.List<System.Object> listP = new System.Collections.Generic.List<System.Object>();
		listP.Add(0);
		listP.Add(0);
		UIMgr.Single().postMsg(23, listP);
    }
	
    private void OnUserLogOut(string result)
    {
    }

	public void Login(){
		LJSDK.Instance.Login("login");
	}
	
	public void Charge(){
		LJSDK.Instance.charge("XM_ChargeTest", 10,10, "game callback information","http://game.example/apiclient/paymentcallback02.php");
	}
	
	public void Pay(int total, string unitName, int count,string callBackInfo ){
		LJSDK.Instance.pay(total, unitName, count, callBackInfo ,"http://game.example/apiclient/paymentcallback02.php");
	}
	
	public void Logout(){
		LJSDK.Instance.Logout("logout");
	}
	public void Exit(){
		LJSDK.Instance.exit();
	}
	private void OnDestroy()
    {
		Exit ();
        LJSDK.Instance.OnUserLoginInSuccessfullEvent = null;
        LJSDK.Instance.OnUserLoginInFailedEvent = null;
		LJSDK.Instance.OnUserChargeSuccessfullEvent = null;
		LJSDK.Instance.OnUserChargeFailedEvent = null;
		LJSDK.Instance.OnUserPaySuccessfullEvent = null;
		LJSDK.Instance.OnUserPayFailedEvent = null;
		LJSDK.Instance.OnUserLogOutEvent = null;
    }
}
