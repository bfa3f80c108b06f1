/*
 * A startup step that loads the word-sound bundle config into WordSoundBundleLoader. It reads a
 * local file if one exists, or else asks the server with device set to android and caches the
 * download on disk. Success is signalled through the success flag, which Update polls to end the
 * step.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

public class ParseWordSoundBundleStep : StepBase
{
	public ParseWordSoundBundleStep()
	{}
	
	public override void StartStep ()
	{
		ShowMask();
		this.success = false;
		LoadWordSoundBundleConfig();
	}
	public override void Update ()
	{
		// EndStep needs success to be true, so the flag is cleared only afterwards, which makes
		// StepEnd fire once per load.
		if(success)
		{
			EndStep();
			success = false;
		}
	}
	public void LoadWordSoundBundleConfig()
	{
		string xml_data = string.Empty;
		string path = UITools.GetLocalPath(); 
		if(FileMgr.CheckFileIsExit(path + LocalFileNameMgr.WordSoundBundleConfig))
		{
			xml_data = FileMgr.ReadFile(path,LocalFileNameMgr.WordSoundBundleConfig);
			WordSoundBundleLoader.Instance.ParseDataFromXml(xml_data);
			success = true;
		}
		else
		{
			Dictionary<string,string> keyValue = new Dictionary<string, string>();
			keyValue["device"] = "android";
			Debug.Log("NetWorkProtocol.Http_Word_Sound_Bundle_Config : "+NetWorkProtocol.Http_Word_Sound_Bundle_Config);
			HttpHelper.reqeust(NetWorkProtocol.Http_Word_Sound_Bundle_Config,keyValue,RequestCallBack,true  ,"加载用户配置",string.Empty , null  );
		}
	}
	private void RequestCallBack(string res_data,ReturnState ret_state)
	{
		switch(ret_state)
		{
		case ReturnState.SUCCESS:
			// A parse failure shows a message box, and failed or timed-out requests go to
			// ExceptionMgr; all three offer ReDo, which restarts the load from the local-file
			// check.
			try
			{
				WordSoundBundleLoader.Instance.ParseDataFromXml(res_data);
				FileMgr.WriteFile(UITools.GetLocalFilePath(),LocalFileNameMgr.WordSoundBundleConfig,res_data);
				success = true;
			}
			catch(Exception e)
			{
				Debug.Log(e.Message);
				UITools.showMessageBox(PromptErrorType.PasswordError , "登录提示" , "解析配置文件出错" , new CallBackDelegate(ReDo)  , null);
			}

			break;
		case ReturnState.FAILED:
			ExceptionMgr.HandleException(NetworkErrorType.NetworkRequestFailed , new CallBackDelegate(ReDo) );
			break;	
		case ReturnState.OVERTIME:
			ExceptionMgr.HandleException(NetworkErrorType.NetWorkRequestOvertime , new CallBackDelegate(ReDo) );
			break;	
		}
	}

	private void ReDo(object param)
	{
		LoadWordSoundBundleConfig();
	}
}
