using UnityEngine;
/// <summary>
/// 卡片控件.
/// 卡片创建理论上就是实例化这个.
/// </summary>
public class UICardItem : MonoBehaviour
{
	void Start()
	{
		UiHelper.onClick (HandleClickButton, new GameObject[]{ gameObject });
	}

	void Update()
	{

	}

	private void HandleClickButton(GameObject go)
	{
		UIMgr.Single ().CreateOrGetUI<UICardDes> (ClientGlobalData.UIPrefabPath+"UICardDes");
	}
}
