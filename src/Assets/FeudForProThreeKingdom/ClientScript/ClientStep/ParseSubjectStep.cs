/*
 * Loads subject configuration into Subject.Instance from the cached local file or, failing that,
 * from the subject config endpoint, and ends the step through the success flag that Update polls.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using System;

public class ParseSubjectStep : StepBase {

	public ParseSubjectStep()
	{
	}
	
	public override void StartStep ()
	{
		ShowMask ();
		
		success = false;
		LoadSubjectConfig ();
	}
	
	public override void Update ()
	{
		if (success) {
			EndStep ();
			success = false;
		}
	}
	
	public void LoadSubjectConfig ()
	{
		string		config_data = string.Empty;
		
		string		path = UITools.GetLocalPath ();
		
		// The local branch sets success synchronously, so the step can end on the first Update
		// after StartStep without a network call.
		if (FileMgr.CheckFileIsExit (path + LocalFileNameMgr.SubjectConfig)) {
			config_data = FileMgr.ReadFile (path, LocalFileNameMgr.SubjectConfig);
			Subject.Instance.GetData(config_data);
			success = true;
		} else {
			Dictionary<string, string>	dict = new Dictionary<string, string> ();
			dict["device"] = "android";
			HttpHelper.reqeust (NetWorkProtocol.Http_Subject_Config, dict, RequestSubject, true, "加载用户配置", string.Empty);
		}
	}
	
	private void RequestSubject (string res_data, ReturnState ret_state)
	{
		switch (ret_state) {
		case ReturnState.SUCCESS:
			try {
				Subject.Instance.GetData(res_data);
				// Written after parsing, so a bad reply is never cached; errors and timeouts retry
				// through ReDo.
				FileMgr.WriteFile (UITools.GetLocalFilePath(), LocalFileNameMgr.SubjectConfig, res_data);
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
		LoadSubjectConfig ();
	}
}
