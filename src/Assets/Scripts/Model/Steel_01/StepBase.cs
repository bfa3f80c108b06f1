/*
 * Base for startup steps: a subclass such as ParseWordSoundBundleStep starts work in StartStep,
 * sets success and calls EndStep, which raises StepEnd only when success is true and a handler is
 * subscribed.
 */
using UnityEngine;

public abstract class StepBase
{
	public event TriggerEventHandler StepEnd;
	public bool success;
	public static float OverTime = 5.0f;
	protected bool startCheck;
	protected float endTime;
	public abstract void StartStep();
	public abstract void Update();
	protected StepBase(){}

	public void ShowMask()
	{
		UIMask mask = UIMgr.Single().CreateOrGetUI<UIMask>(ClientGlobalData.UIPrefabPath+ "UIMask");
		mask.atuoDestroy = false;
	}
	protected void EndStep()
	{
		if(StepEnd != null && success)
		{
			StepEnd();
		}
	}
}
