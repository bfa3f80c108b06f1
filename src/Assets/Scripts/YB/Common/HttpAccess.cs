using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HttpAccess : MonoBehaviour
{
    private string requestURL= string.Empty;
    private Dictionary<string, string> dictRequestData;
    private System.Action<string,ReturnState> callBack;

    private string byteName = string.Empty;
    private byte[] byteData;

    /// <summary>
    /// Measured in scaled Time.time seconds, so setting timeScale to 0 also pauses the timeout.
    /// </summary>
    private float overTime = 60f;
    private float startTime;
    private bool startCheck;

    private bool runInBackground;
   

    public void Request(string url,Dictionary<string,string> dict_data,System.Action<string,ReturnState> call_back,string byte_name,byte[] byte_data,bool _runInBackground=true)
    {
        requestURL = url;
        dictRequestData = dict_data;
        callBack = call_back;

        byteName = byte_name;
        byteData = byte_data;

        this.runInBackground = _runInBackground;

        
        // Stopping by name first means a second Request on the same component replaces the running
        // post instead of running two at once.
        StopCoroutine("StartPost");
        StartCoroutine("StartPost");
    }
    

    void Update()
    {
        if (startCheck)
        {
            if (Time.time >= startTime + overTime)
            {
                if (callBack != null)
                {
                    callBack(string.Empty,ReturnState.OVERTIME);
                    callBack = null;
                    UIMgr.Single().DestroyUI<UIMask>();
                }

                startCheck = false;
                Destroy(gameObject);
            }
        }
    }


    private IEnumerator StartPost()
    {
        WWWForm form = new WWWForm();

        if (dictRequestData != null && dictRequestData.Count > 0)
        {
            foreach (KeyValuePair<string, string> kv in dictRequestData)
            {
                form.AddField(kv.Key,kv.Value);
            }
        }
     
        // A binary part is attached only when it has a non-empty name and non-empty data.
        if (byteName != string.Empty && byteData != null&&byteData.Length!=0)
        {
            form.AddBinaryData(byteName,byteData);
        }

        startTime = Time.time;
        startCheck = true;
        WWW www = new WWW(requestURL, form);

        yield return www;


        string result = string.Empty;
        ReturnState return_state;
        if (!string.IsNullOrEmpty(www.error))
        {
            UIMgr.Single().DestroyUI<UILoading>();
            return_state = ReturnState.FAILED;

            UITools.showMessageBox(PromptErrorType.NetworkError, "温馨提示", "请检查你的网络连接后再次连接。", null, null);
        }
        else
        {
            // A reply that arrives after the limit is still reported as OVERTIME with empty text:
            // a post started at 10 s that finishes at 75 s took 65 s, which is more than 60.
            if (Time.time - startTime > overTime)
            {
                return_state = ReturnState.OVERTIME;
            }
            else
            {
                return_state = ReturnState.SUCCESS;
                result = www.text;
            }
        }
        
        if (callBack != null)
        {

            // HttpHelper shows a mask only for foreground requests, so only those remove it here.
            if (!runInBackground)
            {
                Debug.Log(requestURL);
                 UIMgr.Single().DestroyUI<UIMask>();
            }

            callBack(result, return_state);
            callBack = null;
        }

        startCheck = false;
        Destroy(gameObject);
	}
}
