/*
 * A two-button panel that waits 0.2 seconds after a click before acting. The WeChat button opens
 * the game introduction at page 3 and posts HideSharePanel. The buy button opens the
 * family-control window. Either way, the panel then destroys itself.
 */
using System;
using System.Linq;
using UnityEngine;

public class UIFollowWeChat : MonoBehaviour
{
    public GameObject weChatButton;
    public GameObject buyButton;
    GameObject go;
	// Use this for initialization
	void Start ()
    {
        UiHelper.onClick(onClick,weChatButton,buyButton);
	}

        private void DelayDo()
        {
            if(go == weChatButton)
            {
                UIGameIntroduce ugi = UIMgr.Single().CreateOrGetUI<UIGameIntroduce>(ClientGlobalData.UIPrefabPath + "UIGameIntroduce"); 
                ugi.TurnPage(3);
                UIMgr.Single().postMsg((int)_eUiMsg.HideSharePanel, null);
            }
            else if(go == buyButton)
            {

                UIFamilyControl ufc = UIMgr.Single().CreateOrGetUI<UIFamilyControl>(ClientGlobalData.UIPrefabPath + "UIFamilyControl"); 
            }
            Destroy(gameObject);
        }

    void onClick(GameObject _go)
    {
        // The pressed button is kept in the go field so that DelayDo, which takes no arguments,
        // can read it when the delay ends.
        go = _go;
        UITools.delayDo(0.2f, DelayDo);
    }
}
