/*
 * Runs the login screen, switching between a login and a register panel and turning button presses
 * into login, auto-login and register commands posted through UIMgr. Each button in buttons goes
 * to HandleButtonClickEvent and StartRegistor_Button to HandleButtonClickEvent_1; the action
 * itself runs in the delayDo coroutine half a second later. For login and auto-login,
 * SetColliderBox first marks the pressed button selected and disables its collider, and delayDo
 * re-enables the collider of the last clicked object at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SPCmd;

public class UILogin : MonoBehaviour
{
    public UILabel versionLabel;
    public GameObject loginPanel;
    public GameObject registerPanel;

    public UIInput accountInput;            // 登录账号输入框
    public UIInput passwordInput;           // 登录密码输入框
    public UIInput Reg_AccountInput;        // 注册账号输入框
    public UIInput Reg_PasswordInput;       // 注册密码输入框
    public UIInput emailInput;              // 邮箱输入框
    public UIInput passwordInput1;          // 输入密码1
    public UIInput passwordInput2;          // 输入密码2

    public List<GameObject> buttons;

    string curAccount;
    string curPassword;

    /// <summary>
    /// Last clicked button; delayDo re-enables its collider, so a later click changes which button
    /// that is.
    /// </summary>
    private GameObject curGameObject;
    public GameObject StartRegistor_Button;         //开始注册按钮

    void Awake()
    {
        
        foreach (GameObject button in buttons)
        {
            UIEventListener.Get(button).onClick = HandleButtonClickEvent;
        }

        UIEventListener.Get(StartRegistor_Button).onClick = HandleButtonClickEvent_1;


        loginPanel.gameObject.SetActive(true);
        registerPanel.gameObject.SetActive(false);
        versionLabel.gameObject.SetActive(false);
    }

	void Start()
    {
        DateTime now = System.DateTime.Now;
        // The label stays inactive from Awake; only its text is set here.
        versionLabel.text = "版本号:" + ClientRoot.get().versionNum;
        UIMgr.Single().CreateOrGetUI<UIVersionNumber>(ClientGlobalData.UIPrefabPath + "UIVersionNumber");
    }

    public void SetCurAccountAndPassword(string account, string password)
    {
        accountInput.value = account;
        passwordInput.value = password;
    }





    private void HandleButtonClickEvent(GameObject go)
    {
        curGameObject = go;
        if (go.name == "Login_Button")
        {
            // With the register panel open, the first press only returns to the login panel; the
            // next press logs in.
            if (registerPanel.gameObject.activeSelf)
            {
                loginPanel.gameObject.SetActive(true);
                registerPanel.gameObject.SetActive(false);
            }
            else
            {
                SetColliderBox(go);
                StartCoroutine(delayDo("Login_Button"));
            }

        }
        else if (go.name == "Register_Button")
        {
            // Only switches panels; registering goes through StartRegistor_Button.
            if (loginPanel.gameObject.activeSelf)
            {
                loginPanel.gameObject.SetActive(false);
                registerPanel.gameObject.SetActive(true);
            }

        }
        else if (go.name == "AutoLogin_Button")
        {
            SetColliderBox(go);
            StartCoroutine(delayDo("AutoLogin_Button"));
        }
    }

    private void HandleButtonClickEvent_1(GameObject go)
    {
        curGameObject = go;
        if (go.name == "StartRegistor_Button")
        {
            // Passes "Register_Button", so delayDo runs its register branch.
            StartCoroutine(delayDo("Register_Button"));
        }
    }

    IEnumerator delayDo(string name)
    {
        Debug.Log("delayDo");

        yield return new WaitForSeconds(0.5f);
        if (name == "AutoLogin_Button")
        {
            Debug.Log("AutoLogin_Button");
            UIMgr.Single().postMsg((int)CMD.CMD_TO_LOGIN_AUTO, null);

        }
        else if (name == "Login_Button")
        {
            Debug.Log("Login_Button");
            List<System.Object> list = new List<System.Object>();
            // Account first, then password.
            list.Add(accountInput.value);
            list.Add(passwordInput.value);
            UIMgr.Single().postMsg((int)CMD.CMD_TO_LOGIN, list);
           
        }
        else if (name == "Register_Button")
        {
            Debug.Log("Register_Button");
            List<System.Object> list = new List<System.Object>();
            // Sends the two password fields in this order.
            list.Add(passwordInput1.value);
            list.Add(passwordInput2.value);
            UIMgr.Single().postMsg((int)CMD.CMD_REGISTER, list);

        }
        else if (name == "StartRegistor_Button")
        {
            Debug.Log("Register_Button");
            List<System.Object> list = new List<System.Object>();
            list.Add(passwordInput1.value);
            list.Add(passwordInput2.value);
            UIMgr.Single().postMsg((int)CMD.CMD_REGISTER, list);
            StartRegistor_Button.gameObject.SetActive(true);
        }
        curGameObject.GetComponent<BoxCollider>().enabled = true;

    }

    private void SetColliderBox(GameObject go)
    {
        foreach (GameObject button in buttons)
        {
            // Each button needs an Animation/Sprite child, and its sprite name must contain an
            // underscore, or Substring gets -1 and throws.
            UISprite sprite = button.transform.FindChild("Animation").FindChild("Sprite").GetComponent<UISprite>();
            if(button==go)
            {
                // Swaps the suffix after the last underscore, e.g. "login_nor" becomes
                // "login_sel"; the other buttons get "_nor" and their colliders back.
                sprite.spriteName = sprite.spriteName.Substring(0, sprite.spriteName.LastIndexOf('_')) + "_sel";
                go.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                button.GetComponent<BoxCollider>().enabled = true;               
                sprite.spriteName = sprite.spriteName.Substring(0, sprite.spriteName.LastIndexOf('_')) + "_nor";
            }
        }
    }

    void OnDestroy()
    {
        // Removes the version number UI created in Start.
        UIMgr.Single().DestroyUI<UIVersionNumber>();
    }
}
