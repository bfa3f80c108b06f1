using UnityEngine;

//卡片点击事件，在unity Inspect面板回调方法
public class ClickCard : MonoBehaviour {
	//添加其他监听者对象的回调，target:卡片id
	public EventCallback OnClickCallBack = null;
	//卡片的zi
	public string id = string.Empty;
	
	private Animation anim;

	public void OnMouseDown ()
	{
		anim = gameObject.GetComponent<Animation> ();
		if (anim == null)
		{
			anim = gameObject.AddComponent<Animation>();
			string animationName = "RoleShake";
			string animPath = "Main/Animation/" + animationName;
			AnimationClip clip = Resources.Load(animPath) as AnimationClip;

			anim.AddClip(clip, animationName);
			anim.clip = clip;
		}
		anim.Play();
		if (OnClickCallBack != null)
		{
			OnClickCallBack(id);
		}
	}
	
}
