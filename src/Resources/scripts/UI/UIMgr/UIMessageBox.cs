/*
 * Drives a prompt dialog: InitData fills the title and content, stores the callback and its
 * parameter, and lays out either a single centered confirm button or, for SelectMode, confirm and
 * cancel side by side. Mouse clicks and keyboard triggers routed through the base class delegates
 * both end in HandleButtonClickEvent, which decides whether to run the callback and whether to
 * close the box through UIMgr. One particular title string reroutes confirmation through
 * LoginFialedCallBack, which swaps this box for a UIFamilyControl carrying the caller's callback.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
public class UIMessageBox : UIKeyBoardBase
{    

        CallBackDelegate mCallBack;
        CallBackDelegate mCallBackLogin;
        public GameObject confimBtn;
        public GameObject cancelBtn;
        public UILabel titleLabel;
        public UILabel contentLabel;
        PromptErrorType mType;
        object mParam;

        public List<GameObject> mButtons;

        private int curUpOrDownID = 0;
        private int curRightOrLeftID = 0;

        void Awake()
        {
            // Hooks both buttons to the click handler and fills the navigation delegates inherited
            // from UIKeyBoardBase.
            UiHelper.onClick(HandleButtonClickEvent, confimBtn, cancelBtn);

            ShowFisrtButtonEvent = new MoveCallBackEventDelegate(ShowFisrtButton);
            moveLeftEvent = new MoveCallBackEventDelegate(MoveLeft);
            moveRightEvent = new MoveCallBackEventDelegate(MoveRight);
            
           triggerClickEvent = new TriggerClickEventDelegate(TriggerClickEvent);


        }

        public GameObject ShowFisrtButton()
        {
            if (mButtons.Count > 0)
            {
                return mButtons[0];
                
            }
            return null;
        }

        GameObject MoveRight()
        {
            // Cycles through mButtons with wrap-around: with three buttons, index 2 steps to 3,
            // which resets to 0.
            curRightOrLeftID++;
            if (curRightOrLeftID >= mButtons.Count)
            {
                curRightOrLeftID = 0;
            }
            GameObject curButton = mButtons[curRightOrLeftID];
            Debug.Log(curButton.name);
            return curButton;
        }

        GameObject MoveLeft()
        {
            // Steps back with wrap-around: from index 0 it goes to -1 and then to the last button.
            curRightOrLeftID--;


            if (curRightOrLeftID < 0)
            {
                curRightOrLeftID = mButtons.Count - 1;
            }
            GameObject curButton = mButtons[curRightOrLeftID];
            Debug.Log(curButton.name);

            return curButton;
        }

        void TriggerClickEvent(GameObject go)
        {
            HandleButtonClickEvent(go);
        }

        public void InitData(PromptErrorType type,string title = "", string content = "", CallBackDelegate callBack =null,object param = null)
        {
            titleLabel.text = title;
            contentLabel.text = content;
            // For this title, a non-null callback is kept in mCallBackLogin and mCallBack points
            // at LoginFialedCallBack, so confirming opens the family control screen instead of
            // calling the callback directly.
            if (title == "登录提示")
            {
                if (callBack != null)
                {
                    mCallBack = new CallBackDelegate(LoginFialedCallBack);
                    mCallBackLogin = callBack;
                }

            }
            else
            {
                mCallBack = callBack;
            }
            
            mType = type;
            mParam = param;

            if (type == PromptErrorType.SelectMode)
            {
                confimBtn.transform.localPosition = new Vector3(-100f, -77f, 10);
                cancelBtn.transform.localPosition = new Vector3(100f, -77f, 10);
                cancelBtn.gameObject.SetActive(true);
            }
            else
            {
                confimBtn.transform.localPosition = new Vector3(0f, -77f, 10);
                cancelBtn.gameObject.SetActive(false);
            }

        }

        private void LoginFialedCallBack(object param = null)
        {
            Destroy(this.gameObject);
            UIFamilyControl mFamilyControl = UIMgr.Single().CreateOrGetUI<UIFamilyControl>(ClientGlobalData.UIPrefabPath + "UIFamilyControl");
            mFamilyControl.InitData(mCallBackLogin);
        }

        private void HandleButtonClickEvent(GameObject go)
        {
            // In SelectMode, confirm only runs the callback and leaves the box open, and any other
            // button closes it without calling back; in every other mode the box closes after any
            // click, with the callback run first when the click was on confirm.
            if (mType == PromptErrorType.SelectMode)
            {
                if (confimBtn == go)
                {
                    if (mCallBack != null)
                    {
                        mCallBack(mParam);
                    }

                }
                else
                {
                    UIMgr.Single().DestroyUI<UIMessageBox>();
                }
            }
            else
            {
                if (confimBtn == go)
                {
                    if (mCallBack != null)
                    {
                        mCallBack(mParam);
                    }
                }
                 UIMgr.Single().DestroyUI<UIMessageBox>();
            }
        }



}
