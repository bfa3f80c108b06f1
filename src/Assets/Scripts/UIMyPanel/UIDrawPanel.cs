/*
 * Connects four colour buttons and a back button to a MobilePaint canvas. The colour buttons set
 * the brush colour. The back button plays a sound, destroys this panel, loads the "Empty" scene
 * and then opens the lobby, placing its monkey and user data from PlayerData.
 */
using System;
using System.Linq;
using unitycoder_MobilePaint;
using UnityEngine;

public class UIDrawPanel : MonoBehaviour 

{
    public GameObject redButton;
    public GameObject greenButton;
    public GameObject whiteButton;
    public GameObject blackButton;
    public MobilePaint mobilePaint;

    public GameObject backButton;

    void Start()
    {
        // A single handler serves all five buttons, and onClick tells them apart by reference.
        UiHelper.onClick(onClick, new GameObject[] { redButton, greenButton, whiteButton, blackButton, backButton });
    }

    private void onClick(GameObject go)
    {
        if (go == redButton)
        {
            mobilePaint.paintColor = Color.red;
        }
        else if (go == greenButton)
        {
            mobilePaint.paintColor = Color.green;
        }
        else if (go == whiteButton)
        {
            mobilePaint.paintColor = Color.white;
        }
        else if (go == blackButton)
        {
            mobilePaint.paintColor = Color.black;
        }
        else if (go == backButton)
        {
            CClientApp.get().SoundMgr.play(CClientApp.get().GameDataManager.GetCommomSound("sound15").Music, _eSoundLayer.LayerNormal); 
            // The panel is destroyed before the scene change, and the lobby is created or fetched
            // only after LoadLevel has been called.
            UIMgr.Single().DestroyUI<UIDrawPanel>();
            Application.LoadLevel("Empty");
            UILobby lobby = UIMgr.Single().CreateOrGetUI<UILobby>(ClientGlobalData.UIPrefabPath + "UILobby");
            int curCardRound = MainLineSmallMap.Instance.GetRoundIdByChapterId(PlayerData.curPlayChapterIndex);
            // On the TV platform the monkey is placed by chapter index; on every other platform it
            // is placed by round index.
            if (ClientRoot.get().gamePlatformType == GamePlatformType.TV_Set_Platform)
            {
                lobby.InitMonkeyPositionByChapter(PlayerData.curPlayChapterIndex);
            }
            else
            {
                lobby.InitMonkeyPosition(PlayerData.curRoundIndex);
            }
            // The third value is the number of entries in BagData.dictZiCard.
            lobby.SetUserData(PlayerData.nickName, PlayerData.headIcon, BagData.dictZiCard.Count);
            
        }
    }
}
