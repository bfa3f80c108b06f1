using UnityEngine;

public class UIBookShelf : MonoBehaviour {

	public	GameObject	backBtn;
	public	GameObject[]	storysSmallIcon;
	
	void Start () {
	
		UIEventListener.Get (backBtn).onClick = OnBookShelfBtnClick;
		for (int i=0; i<storysSmallIcon.Length; ++i) {
			UIEventListener.Get(storysSmallIcon[i]).onClick = OnBookShelfBtnClick;
		}
	}
	
	void Update () {
	
	}
	
	void OnBookShelfBtnClick (GameObject go) {
		if (go.name == "Back") {
			UIMgr.Single ().DestroyUI<UIBookShelf> ();
			UILobby ui_lobby = UIMgr.Single ().CreateOrGetUI<UILobby> (ClientGlobalData.UIPrefabPath + "UILobby");
			
			//初始化猴子位置
			int cur_round_index = MainLineSmallMap.Instance.GetRoundIdByChapterId (PlayerData.curPlayChapterIndex);
			if(ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform)
			{
				ui_lobby.InitMonkeyPositionByChapter(PlayerData.curPlayChapterIndex);
			}
			else
			{
				ui_lobby.InitMonkeyPosition(PlayerData.curRoundIndex);
			}
			ui_lobby.SetUserData(PlayerData.nickName,PlayerData.headIcon,BagData.dictZiCard.Count);
		}
		else
		{
			UIMgr.Single().DestroyUI<UIBookShelf>();
			BooksManager.Instance.PrepareRead (go.name);
		}
	}
}
