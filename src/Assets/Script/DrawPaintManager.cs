using System;
using UnityEngine;
using System.Linq;

public class DrawPaintManager : MonoBehaviour
{
	private UIDrawPanel drawPanel;
	public unitycoder_MobilePaint.MobilePaint mobilePaint;
	void Start ()
	{
		drawPanel = UIMgr.Single ().CreateOrGetUI<UIDrawPanel> (
				ClientGlobalData.UIPrefabPath + "DrawPanel");
		drawPanel.mobilePaint = mobilePaint;
		UIMgr.Single ().DestroyUI<UILobby> ();
		UIMgr.Single ().DestroyUI<UISmallMap> ();
	}
}
