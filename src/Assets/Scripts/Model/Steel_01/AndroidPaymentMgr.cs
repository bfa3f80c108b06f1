/*
 * Handles Android purchases. Pay maps a product id string to one of five configurable totals and
 * hands it to the Android SDK; a later success result makes the server record the payment and
 * unlock content. The totals start from built-in defaults and can be replaced from a payment XML,
 * read from a local file or downloaded and then cached. curPrice links the two halves: Pay stores
 * it and RequestServerPaymentState sends it, so Pay must run before a result arrives.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using LitJson;

public class AndroidPaymentMgr
{
	private CEtClientPayment parent;
	private int curPrice;  //缓存购买价格
	/// <summary>
	/// Default totals, overwritten by ParsePaymengData when an Item with Id 1, 2, 12, 24 or 25 is
	/// found.
	/// </summary>
	public int PayOne = 1;
	public int PayAll = 258;
	public int PayEachTime = 18;
	public int PayFourteenALL = 27;
	public int PayPK = 30;

	public AndroidPaymentMgr(CEtClientPayment _payment)
	{
		parent = _payment;
	}
	public void Pay(string product_id)
	{
		// The product id must be a numeric string; Convert.ToInt32 throws on anything else.
		int price = Convert.ToInt32(product_id);
		curPrice = price;
		PaymentData data = new PaymentData();
		// Worked example: id "15" falls in the 12 to 23 range and charges PayEachTime; ids 2 and
		// 10 both charge PayAll, 24 charges PayFourteenALL and 25 charges PayPK.
		if(price == 10 || price == 2)
		{
			data.total = PayAll;
			data.unitName = "RMB";
			data.count = 3;
			data.callBackInfo = product_id + "," + PlayerData.p_uid;
		}
		else if(price == 1)
		{
			data.total = PayOne;
			data.unitName = "RMB";
			data.count = 3;
			data.callBackInfo = product_id + "," + PlayerData.p_uid;
		}
		else if(11 < price && price < 24)
		{
			data.total = PayEachTime;
			data.unitName = "RMB";
			data.count = 3;
			data.callBackInfo = product_id + "," + PlayerData.p_uid;
		}
		else if(price == 24)
		{
			data.total = PayFourteenALL;
			data.unitName = "RMB";
			data.count = 3;
			data.callBackInfo = product_id + "," + PlayerData.p_uid;
		}
		else if (price == 25)
		{
			data.total = PayPK;
			data.unitName = "RMB";
			data.count = 3;
			data.callBackInfo = product_id + "," + PlayerData.p_uid;
		}
		else
		{
			Debug.LogError("android支付配置有误!");
		}
		Debug.Log(data.total + " | " + data.unitName + " | " + data.count + " | " + data.callBackInfo);
		AndroidSDKDemo.Instance.Pay(data.total, data.unitName, data.count ,data.callBackInfo );
	}
	
	/// <summary>
	/// 请求Android客户端的支付配置数据
	/// </summary>
	public void RequestAndroidPayConfig()
	{
		string xml_data = string.Empty;
		// A cached copy of the config is used before the network; a download is written to disk
		// only after it has parsed.
		string path = UITools.GetLocalPath(); 
		if(FileMgr.CheckFileIsExit(path + LocalFileNameMgr.paymentXML))
		{
			xml_data = FileMgr.ReadFile(path,LocalFileNameMgr.paymentXML);
			ParsePaymengData(xml_data);
		}
		else
		{
			Dictionary<string,string> keyValue = new Dictionary<string, string>();
			HttpHelper.reqeust(NetWorkProtocol.Http_Android_Pay_Config,keyValue , GetAndroidPayConfigCallback , true  ,"加载中",string.Empty , null  );
		}
	}
	
	/// <summary>
	/// 请求Android客户端的支付配置数据回调
	/// </summary>
	/// <param name='res_data'>
	/// 配置文件数据
	/// </param>
	/// <param name='ret_state'>
	/// 请求返回状态
	/// </param>
	private void GetAndroidPayConfigCallback(string res_data , ReturnState ret_state)
	{
		if(ret_state == ReturnState.SUCCESS)
		{
			ParsePaymengData(res_data);
			FileMgr.WriteFile(UITools.GetLocalFilePath(),LocalFileNameMgr.paymentXML,res_data);
		}
		else if (ret_state == ReturnState.FAILED)
		{
			UITools.showMessageBox(PromptErrorType.PaymentTips , "温馨提示" , "无法连接网络!"  , null , null );
		}
		else if(ret_state == ReturnState.OVERTIME)
		{
			UITools.showMessageBox(PromptErrorType.PaymentTips , "温馨提示" , "网络超时!"  , null , null );
		}
	}
	
	/// <summary>
	/// 解析服务器返回的支付数据
	/// </summary>
	/// <param name='res_data'>
	/// Res_data.
	/// </param>
	private void ParsePaymengData(string res_data)
	{
		// Only Item children are read, and only their Id and Price attributes; an Item with any
		// other Id leaves every total unchanged, and a non-numeric Price throws.
		Mono.Xml.SecurityParser xmlParser = new Mono.Xml.SecurityParser();
		xmlParser.LoadXml (res_data);
		System.Security.SecurityElement xmlRoot = xmlParser.ToXml();
		foreach (System.Security.SecurityElement element in xmlRoot.Children) {
			if (element.Tag == "Item")
			{
				PaymentData pData = new PaymentData ();
				string key = element.Attribute ("Id");
				if (key == "1")
				{
					PayOne = Convert.ToInt32 (element.Attribute ("Price"));
				}
				else if (key == "2") 
				{
					PayAll = Convert.ToInt32 (element.Attribute ("Price"));
				}
				else if (key == "12") 
				{
					PayEachTime = Convert.ToInt32 (element.Attribute ("Price"));
				}
				else if (key == "24")
				{
					PayFourteenALL = Convert.ToInt32(element.Attribute("Price"));
				}
				else if (key == "25")
				{
					PayPK = Convert.ToInt32(element.Attribute("Price"));
				}
			}	
		}
	}
	
	
	/// <summary>
	/// android支付结果回调(包括支付成功或失败)
	/// </summary>
	/// <param name='result'>
	/// 支付结果
	/// </param>
	/// <param name='param'>
	/// 支付回调参数
	/// </param>
	public void PaymentResult(int result , string param)
	{
		// Only result 1 continues; 0 and any other value are ignored here.
		if (result == 1)//支付成功
		{
			RequestServerPaymentState();
		}
		else if (result == 0)
		{
		}
	}

	/// <summary>
	/// android支付成功，请求服务器录入支付状态
	/// </summary>
	public void RequestServerPaymentState()
	{
		Dictionary<string,string> keyValue = new Dictionary<string, string>();
		keyValue["platformID"] = PlayerData.platform_id;
		keyValue["platformUserID"] = PlayerData.p_uid;
		// Sends the price cached by the last Pay call, not a value taken from the SDK result.
		keyValue["price"] = curPrice + string.Empty;
		HttpHelper.reqeust(NetWorkProtocol.Http_request_Android_Pay_State,keyValue, HanldeServerPaymentState , true,"加载中" , string.Empty , null );
	}

	/// <summary>
	/// 安卓获取服务器支付状态回调
	/// </summary>
	/// <param name='res_data'>
	/// 服务器响应数据.
	/// </param>
	/// <param name='ret_state'>
	/// 请求结果.
	/// </param>
	private void HanldeServerPaymentState(string res_data , ReturnState ret_state)
	{
		Debug.Log(res_data + " " + ret_state);
		// Any status other than 100, and any failed or timed-out request, sends the same request
		// again straight away with the same data.
		switch (ret_state)
		{
			case ReturnState.SUCCESS:
			{
				bool isReSetPK = false;
				JsonData data = JsonMapper.ToObject(res_data);
				int Status = Convert.ToInt32(data["Status"].ToString());
				if(Status == 100)//成功
				{
					UITools.showMessageBox(PromptErrorType.PaymentTips , "支付提示" , "支付成功"  , null , null );
					string product_Id = data["paymentID"].ToString();
					// A nonzero hadPayPK means the PK item was bought, so the flag is set, the PK
					// item is reset and curPayID is left alone; otherwise curPayID takes the
					// mapped id unless the product is pay_0_rmb.
					if(data["Status"] != null && data["hadPayPK"] != null && Convert.ToInt32(data["hadPayPK"].ToString()) != 0)
					{
						isReSetPK = Convert.ToBoolean(Convert.ToInt32(data["hadPayPK"].ToString()));
						PlayerData.hadPayPK = isReSetPK;
					}

					Debug.LogWarning("json_data : "+res_data);
					Debug.LogWarning("json_data      PlayerData.hadPayPK  : "+PlayerData.hadPayPK);

					int payID = UiHelper.PaymentSwitcher(product_Id);
					if(isReSetPK)
					{
						MainLineSmallMap.Instance.ResetPKItem();
					}
					else
					{
						if(product_Id != "pay_0_rmb")
						{
							PlayerData.curPayID = payID; 
						}
					}
					UIParentPay parent = UIMgr.Single().CreateOrGetUI<UIParentPay>(ClientGlobalData.UIPrefabPath + "UIParentPay") ;
					// The payment page is refreshed only while it is showing the chapter page.
					if(parent != null && parent.mIsPayChapterPage)
					{
						Debug.LogWarning("PlayerData.curPayID : "+PlayerData.curPayID);
						UIMgr.Single().CreateOrGetUI<UIParentPay>("UIParentPay").InitPayEachOther();
					}
					MainLineSmallMap.Instance.RestChapterPermission("AndroidPaymentMgr");
					// Entity 16 is cast to CEtClientDataAnalysis and given the new pay level.
					CEtClientDataAnalysis data_my = (CEtClientDataAnalysis)CClientApp.get().EntityMgr.findFirstEntity(16) ;
					data_my.SetPlayerLevel(PlayerData.curPayID);
				}
				else
				{
					RequestServerPaymentState();
				}
				break;
			}
			case ReturnState.FAILED:
			{
				RequestServerPaymentState();
				break;
			}
			case ReturnState.OVERTIME:
			{
				RequestServerPaymentState();
				break;
			}
		}
	}
}
