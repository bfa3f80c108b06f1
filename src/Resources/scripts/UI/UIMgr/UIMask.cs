/*
 * Shows a waiting mask with a status label and, while atuoDestroy is set, destroys itself once
 * real time since Start passes the configured wait (10 seconds when that setting is zero or less),
 * first showing a network-failure message box unless SetShowNetWorkState(false) was called.
 */
using UnityEngine;

public class UIMask : MonoBehaviour
{    

    public UILabel titleLable;
	
	
	
	float  time;//当前时间
	int deltaTime;// XML配置的 时间
	float curTime;//消耗的 时间
    public bool atuoDestroy = true;
    bool showNetWorkMessageBox = true;
    void Start ()
	{
		time =  Time.realtimeSinceStartup;
		deltaTime = ModuleVisibleStateData.Instance.WaitSec;
		if (deltaTime <= 0)
		{
            deltaTime = 10;
		}
		
		
	}

    public void SetShowNetWorkState(bool state)
    {
        showNetWorkMessageBox = state;
    }

    bool play = true;
	public void SetNetwordState(string name)
	{
		this.titleLable.text = name + "...";
	}

    void Update()
    {
    	if(atuoDestroy)
    	{
    		curTime = Time.realtimeSinceStartup-time;
    		// The play flag keeps this timeout branch to a single run even though Destroy only
    		// takes effect later.
    		if(curTime> deltaTime && play)
    		{
    			play = false;
    			 if (showNetWorkMessageBox)
                {
                    UITools.showMessageBox(PromptErrorType.CommoneError, "提示", "网络连接失败,请稍后尝试！", null, null);
                }
                Destroy(this.gameObject);
    		}
    		
    		
    	}
    }   
}
