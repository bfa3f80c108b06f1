/*
 * Handles iOS purchases in two phases. First, the payment config XML, from a local cache or the
 * server, fills the parent payment's dictPaymentData keyed by payment id and builds a comma-joined
 * list of product ids. Pay then looks up the waiting id and asks the analysis entity to purchase
 * at its price. When the store reports back, PaymentResult records the VIP type or PK flag locally
 * and asks the server to register the purchase, and ResPurchaseProduct applies the confirmed
 * result to player data and the UI.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Mono.Xml ;
using LitJson;

public class IosPaymentMgr
{
	private CEtClientPayment parent;
	private string waitPayId;//等待购买的payment_id;
	private string paymentIds;
	
	public IosPaymentMgr(CEtClientPayment _payment)
	{
		parent = _payment;
	}
	public void Update(float elapsed_tm)
	{
	}
	public void Pay(string payment_id)
	{
		// The id is stored first because PayIos reads it from waitPayId, not from a parameter, so
		// it must be set before any later call to PayIos.
		waitPayId = payment_id;
		if(!IosPayment.InitDataSuccess)
		{
			UIMgr.Single().CreateOrGetUI<UIMask>(ClientGlobalData.UIPrefabPath + "UIMask") ;
			InitPaymentData();
		}
		else
		{
			PayIos();
		}
	}
	/// <summary>
	/// 开始Ios支付
	/// </summary>
	public void PayIos()
	{
		Debug.Log("开始支付 waitPayId = "+waitPayId);
		string payment_id = waitPayId;
		
		// An unknown id only logs an error; no mask or purchase is started.
		if(parent.dictPaymentData.ContainsKey(payment_id))
		{
			PaymentData data =  null;
			if(parent.dictPaymentData.TryGetValue(payment_id , out data))
			{
				parent.cachedPaymentId = payment_id;
				UIMgr.Single().CreateOrGetUI<UIMask>(ClientGlobalData.UIPrefabPath + "UIMask") ;
				CEtClientDataAnalysis DataAnalysis = (CEtClientDataAnalysis)CClientApp.get().EntityMgr.findFirstEntity(16) ;
				DataAnalysis.PurchaseProduct(data.price);
			}
		}
		else
		{
			Debug.LogError("CEtCLientPayment.Purchase 支付Id有误 payment_id:"+payment_id);
		}
	}
	/// <summary>
	/// 请求HTTP获取Ios支付配置
	/// </summary>
	public void RequestIosPayConfig()
	{
		string xml_data = string.Empty;
		string path = UITools.GetLocalPath(); 
		// Failed or timed-out downloads call this method again, which checks the cache once more
		// before requesting.
		if(FileMgr.CheckFileIsExit(path + LocalFileNameMgr.paymentXML))
		{
			Debug.LogError("读取本地文件"+LocalFileNameMgr.paymentXML);
			xml_data = FileMgr.ReadFile(path,LocalFileNameMgr.paymentXML);
			ParsePaymengConfigFirst(xml_data);
		}
		else
		{
			Dictionary<string,string> keyValue = new Dictionary<string, string>();
			HttpHelper.reqeust(NetWorkProtocol.Http_IOS_Pay_Config,keyValue , HandleIosPayConfigCallback , true  ,"加载中",string.Empty , null  );
		}
	}
	/// <summary>
	/// 请求Ios支付配置回调
	/// </summary>
	/// <param name='res_data'>
	/// Res_data.
	/// </param>
	/// <param name='ret_state'>
	/// Ret_state.
	/// </param>
	private void HandleIosPayConfigCallback(string res_data , ReturnState ret_state)
	{
		switch(ret_state)
		{
			case ReturnState.SUCCESS:
			{
				ParsePaymengConfigFirst(res_data);
				FileMgr.WriteFile(UITools.GetLocalFilePath(),LocalFileNameMgr.paymentXML,res_data);
				break;
			}
				
		case ReturnState.FAILED:
			{
				RequestIosPayConfig();
				break;
			}
		
		case ReturnState.OVERTIME:
			{
				RequestIosPayConfig();
				break;
			}
		}
	}
	
	private void ParsePaymengConfigFirst(string res_data)
	{
		ParsePaymentConfig(res_data);
		string ids = string.Empty;
		int i = 0;
		foreach(PaymentData data in parent.dictPaymentData.Values)
		{
			// Worked example: with three entries whose product ids are A, B and C, the first two
			// get a trailing comma and the last does not, giving A,B,C in dictionary enumeration
			// order.
			if(i < parent.dictPaymentData.Count - 1)
			{
				ids = ids + data.productId + ",";
			}
			else
			{
				ids += data.productId;
			}
			i++;
		}
		paymentIds = ids;
	}
	/// <summary>
	/// 初始化Ios支付数据
	/// </summary>
	public void InitPaymentData()
	{
	}
	private void ParsePaymentConfig(string config_data)
	{
		// An empty string leaves the existing entries untouched; otherwise the dictionary is
		// cleared and rebuilt, and when two Items share an Id the first one is kept.
		if(config_data != string.Empty)
		{
			SecurityParser xmlParser = new SecurityParser();
			xmlParser.LoadXml (config_data);
			System.Security.SecurityElement xmlRoot = xmlParser.ToXml() ;
			parent.dictPaymentData.Clear() ;
			foreach(System.Security.SecurityElement element in xmlRoot.Children)
			{
				if(element.Tag == "Item")
				{
					PaymentData pData = new PaymentData() ;
					pData.paymentId = element.Attribute ("Id");
					pData.productId = element.Attribute ("Context");
					// A non-numeric Price throws here, while a missing one converts to 0.
					pData.price =Convert.ToDouble (element.Attribute ("Price"));
					pData.desn = element.Attribute ("Desn");
					pData.platfromType = "IOS" ;
					if(!parent.dictPaymentData.ContainsKey(pData.paymentId))
					{
						parent.dictPaymentData.Add(pData.paymentId , pData) ;
					}
				}
			}
			
		}
	}
	/// <summary>
	/// Ios支付结果回调
	/// </summary>
	/// <param name='result'>
	/// Result.
	/// </param>
	/// <param name='param'>
	/// Identifier
	/// </param>
	public void PaymentResult(int result , string param)
	{
		Debug.Log("CEtClientPayment.PaymentResult result:"+result+" param:"+param);
		// Result 0 reports the failure with the store's message, result 1 continues, and other
		// values do nothing.
		if(result == 0)
		{
			UITools.showMessageBox(PromptErrorType.PaymentTips , "支付提示" , "支付失败: error:" + param  , null , null );
		}
		else if(result == 1)
		{
			Dictionary<string,string> keyValue = new Dictionary<string, string>();
			keyValue["key"] = PlayerData.loginKey ; 
			int product_id = PlayerData.curPayID;
			keyValue["type"] = product_id + string.Empty;//类型

			keyValue["productID"] = param;
			// A product that maps to 25 is the PK purchase and only sets hadPayPK; any other
			// product is saved locally as the VIP type, which ResPurchaseProduct later reads back
			// into curPayID.
			if(UiHelper.PaymentSwitcher(param) != 25)
			{
				LocalDataMgr.Instance.SaveVipType(param);
			}
			else
			{
				PlayerData.hadPayPK = true;
			}
			HttpHelper.reqeust(NetWorkProtocol.Http_request_Ios_Pay_Success,keyValue , ResPurchaseProduct , true  ,"加载中"  , string.Empty , null);
		}
	}
	
	/// <summary>
	/// 请求服务器玩家是否支付回调
	/// </summary>
	/// <param name='res_data'>
	/// 响应数据.
	/// </param>
	/// <param name='ret_state'>
	/// 请求状态.
	/// </param>
	private void ResPurchaseProduct(string res_data , ReturnState ret_state)
	{
		switch(ret_state)
		{
			case ReturnState.SUCCESS:
			{
				JsonData data = JsonMapper.ToObject(res_data);
				int Status = Convert.ToInt32(data["Status"].ToString());
				if(Status == 100)//成功
				{
					// IosPaySuccess lets the success box appear only the first time a success is
					// processed.
					if(!ClientGlobalData.IosPaySuccess)
					{
						UITools.showMessageBox(PromptErrorType.PaymentTips , "支付提示" , "支付成功"  , null , null );
						ClientGlobalData.IosPaySuccess = true;
						Debug.Log("*******提示用户支付成功********");
					}

					// hadPayPK is true here when PaymentResult has just handled a PK purchase or
					// the flag was already set; the server's value then replaces it and the PK
					// item is reset.
					if(PlayerData.hadPayPK)
					{
						PlayerData.hadPayPK = Convert.ToBoolean(Convert.ToInt32(data["hadPayPK"].ToString()));
						MainLineSmallMap.Instance.ResetPKItem();
					}
					Debug.LogWarning("PlayerData.hadPayPK :  "+PlayerData.hadPayPK);
					PlayerData.curPayID = LocalDataMgr.Instance.GetVIPType();
					MainLineSmallMap.Instance.RestChapterPermission("IosPaymentMgr");
					UIParentPay parent = UIMgr.Single().CreateOrGetUI<UIParentPay>(ClientGlobalData.UIPrefabPath + "UIParentPay") ;
					if(parent != null && parent.mIsPayChapterPage)
					{
						UIMgr.Single().CreateOrGetUI<UIParentPay>("UIParentPay").InitPayEachOther();
					}
					CEtClientDataAnalysis data_my = (CEtClientDataAnalysis)CClientApp.get().EntityMgr.findFirstEntity(16) ;
					data_my.SetPlayerLevel(PlayerData.curPayID);

				}
				else if(Status == 105)
				{
					Debug.Log("105 重复支付1元");
				}
				else
				{
					UITools.showMessageBox(PromptErrorType.PaymentTips , "支付提示" , "录入服务器失败"  , null , null );
				}
				 
				break;
			}
		default:
			Debug.Log("处理玩家支付请求失败！");
			break;
		}
	}
}
