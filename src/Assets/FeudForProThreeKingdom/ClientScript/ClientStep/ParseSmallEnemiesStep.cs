/*
 * Loads small-enemy configuration into SmallEnemiesConfig.Instance. It prefers the cached local
 * file and otherwise requests the small-enemies config endpoint, then ends the step through the
 * success flag in Update.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using System;

public class ParseSmallEnemiesStep : StepBase {

	public ParseSmallEnemiesStep()
	{
	}
	
	public override void StartStep ()
	{
		ShowMask ();
		
		success = false;
		LoadSmallEnemyConfig ();
	}
	
	public override void Update ()
	{
		if (success) {
			EndStep ();
			success = false;
		}
	}
	
	public void LoadSmallEnemyConfig ()
	{
		string		config_data = string.Empty;
		
		string		path = UITools.GetLocalPath ();
		
		// Once the cache file is written, every later run of this step uses it without contacting
		// the server.
		if (FileMgr.CheckFileIsExit (path + LocalFileNameMgr.SmallEnemiesConfig)) {
			config_data = FileMgr.ReadFile (path, LocalFileNameMgr.SmallEnemiesConfig);

			SmallEnemiesConfig.Instance.GetData(config_data);
			success = true;
		} else {
			Dictionary<string, string>	dict = new Dictionary<string, string> ();
			dict["device"] = "android";
			HttpHelper.reqeust (NetWorkProtocol.Http_Small_Enemies_Config, dict, RequestSmallEnemy, true, "加载用户配置", string.Empty);
		}
	}
	
	private void RequestSmallEnemy (string res_data, ReturnState ret_state)
	{
		switch (ret_state) {
		case ReturnState.SUCCESS:
			try {
                Debug.LogWarning(" RequestSmallEnemiesConfig config_data :" + res_data + "   ret_state : " + ret_state);
				SmallEnemiesConfig.Instance.GetData(res_data);
				// Cached only after GetData succeeds. A parse failure shows a message box whose
				// ReDo runs the lookup again.
				FileMgr.WriteFile (UITools.GetLocalFilePath(), LocalFileNameMgr.SmallEnemiesConfig, res_data);
				success = true;
			} catch (Exception ex) {
			Debug.Log(ex.Message);
				UITools.showMessageBox (PromptErrorType.PasswordError, "登录提示", "解析配置文件出错", ReDo);
			}
			
			break;
		case ReturnState.FAILED:
			ExceptionMgr.HandleException (NetworkErrorType.NetworkRequestFailed, ReDo);
			break;
		case ReturnState.OVERTIME:
			ExceptionMgr.HandleException (NetworkErrorType.NetWorkRequestOvertime, ReDo);
			break;
		}
	}
	
	private void ReDo (object param)
	{
		LoadSmallEnemyConfig ();
	}
}
