/*
 * Payment entity that registers eight message ids, is parented to the session entity, and loads
 * the parent-pay panel texts during init. Those texts come from a local XML file, or from an HTTP
 * request whose reply is then cached to that file. Message 25 opens the pay panel with the items
 * in dictPaymentData. Messages 24 and 23 pass a purchase and its result to the Android manager,
 * and 27-29 show the panel texts keyed "1"-"3". Message 48 records a followed account, resets
 * chapter permissions, and uploads and saves player data.
 */
using Eb;
using System.Collections.Generic;
using System;
using System.Security;

public class CEtClientPayment : CEntity
{
    private AndroidPaymentMgr mAndroidPaymentMgr;
    private IosPaymentMgr mIosPaymentMgr;
    /// <summary>
    /// No method in this class adds to this table; ShowPaymentPanel lists whatever it holds.
    /// </summary>
    public Dictionary<string, PaymentData> dictPaymentData = new Dictionary<string, PaymentData>();
    public string cachedPaymentId = string.Empty;
    /// <summary>
    /// Panel texts per module Id from the pay-panel XML; handleMsg reads the ids "1", "2" and "3".
    /// </summary>
    private Dictionary<string, global::UIParentPay.gouMai> dictPayPanelInfo = new Dictionary<string, global::UIParentPay.gouMai>();
    public CEtClientPayment(string guid)
    {
        mEntityType = 15;
        mEntityTypeStr = global::_eEtType.EtPayment.ToString();
    }
    public override void init()
    {
        mAndroidPaymentMgr = new AndroidPaymentMgr(this);
        mIosPaymentMgr = new IosPaymentMgr(this);
        regMsg(25); //打开充值
        regMsg(24);//充值
        regMsg(23);//充值结果
        regMsg(27);
        regMsg(28);
        regMsg(29);
        regMsg(26);
        regMsg(48);
        CEntity Final_Entitis = CClientApp.get().EntityMgr.findFirstEntity((short)global::_eEtType.EtSession);
        setParent(Final_Entitis, -1);       //挂载在ETCLIENTSESSION对象下实现打包

        // Runs after mAndroidPaymentMgr is created, because initPaymentData ends by asking it for
        // the Android pay config.
        initPaymentData();
    }

    public override void update(float elapsed_tm)
    {
    }

    public override void handleMsg(int msg_id, List<object> vec_param)
    {
        if (msg_id == 25)
        {
            // Module 0 is used when the message carries no parameters; otherwise the first
            // parameter is parsed as an int.
            int moduleId = 0;
            if (vec_param != null)
            {
                moduleId = Convert.ToInt32(vec_param[0].ToString());
            }

            ShowPaymentPanel(moduleId);
        }
        else if (msg_id == 24 && vec_param != null)//用户充值
        {

            // Offline mode shows a message box and returns before the Android manager is called.
            if (ClientGlobalData.OffLineMode)
            {
                UITools.showMessageBox(PromptErrorType.PasswordError, "温馨提示", "当前没有可用网络", null, null);
                return;
            }
            mAndroidPaymentMgr.Pay(vec_param[0].ToString());

        }
        else if (msg_id == 23 && vec_param != null)//支付结果
        {
            // Parameter 0 is taken as an int result code and parameter 1 as a string.
            UIMgr.Single().DestroyUI<UIMask>();
            mAndroidPaymentMgr.PaymentResult(Convert.ToInt32(vec_param[0]), vec_param[1].ToString());
        }
        else if (msg_id == 27 && vec_param != null)
        {
            UIParentPay update_info = UIMgr.Single().CreateOrGetUI<UIParentPay>(ClientGlobalData.UIPrefabPath + "UIParentPay");
            // Requires the parsed config to hold an Item with Id "1"; otherwise the dictionary
            // indexer throws KeyNotFoundException.
            update_info.SetTryPayInfo(dictPayPanelInfo["1"]);
        }
        else if (msg_id == 28 && vec_param != null)
        {
            UIParentPay tryplay = UIMgr.Single().CreateOrGetUI<UIParentPay>(ClientGlobalData.UIPrefabPath + "UIParentPay");
            tryplay.SetPayAllInfo(dictPayPanelInfo["2"]);
        }
        else if (msg_id == 29 && vec_param != null)
        {
            UIParentPay eachTryPlay = UIMgr.Single().CreateOrGetUI<UIParentPay>(ClientGlobalData.UIPrefabPath + "UIParentPay");
            eachTryPlay.SetPayEachInfo(dictPayPanelInfo["3"]);
        }
        else if (msg_id == 48)
        {
            PlayerData.IsFollowWeChat = true;
            MainLineSmallMap.Instance.RestChapterPermission("CetClientPayment");
            List<object> ablum_list = new List<object>();
            ablum_list.Add("1");
            UIMgr.Single().postMsg(4, ablum_list);
            UploadHelper.Instance.UploadData();
            PlayerData.SavePlayerInfoToLocal();
        }
    }


    public override void release()
    {
        UnityEngine.Debug.Log("释放资源");
    }

    #region 初始化支付数据

    /// <summary>
    /// 初始化家长支付数据
    /// </summary>
    private void initPaymentData()
    {
        // When the cached file exists it is used, and this method makes no server request for the
        // panel texts.
        string local_payment_panel_info = string.Empty;
        string file_path = UITools.GetLocalFilePath();


        //先加载本地的文本数据,如果不存在直接向服务器请求数据

        if (FileMgr.CheckFileIsExit(file_path + LocalFileNameMgr.paymentPanelConfigXML))
        {
            local_payment_panel_info = FileMgr.ReadFile(file_path, LocalFileNameMgr.paymentPanelConfigXML);
            ParsePaymentPanelConfig(local_payment_panel_info);
        }
        else
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            HttpHelper.reqeust(NetWorkProtocol.Http_Parent_Payment_Config, data, ResPaymentPanelInfo);
        }

        mAndroidPaymentMgr.RequestAndroidPayConfig();
    }

    /// <summary>
    /// 并存储本地
    /// </summary>
    /// <param name="res_data"></param>
    /// <param name="ret_state"></param>
    private void ResPaymentPanelInfo(string res_data, ReturnState ret_state)
    {
        // Only SUCCESS is handled: the reply is parsed, then written to the file that
        // initPaymentData checks, so later launches read it locally.
        switch (ret_state)
        {
            case ReturnState.SUCCESS:
                ParsePaymentPanelConfig(res_data);
                FileMgr.WriteFile(UITools.GetLocalFilePath(), LocalFileNameMgr.paymentPanelConfigXML, res_data);

                break;
        }
    }

    /// <summary>
    /// Reads the root's Item children by their Id attribute, then each child by its "local"
    /// attribute. LeftTop, LeftBottom and RightTop fill fields of the same name, RightMid fills
    /// rightBottom, and RightBottom fills Sprice_1. An empty string skips parsing, and other tags
    /// and values are ignored.
    /// </summary>
    private void ParsePaymentPanelConfig(string config_data)
    {
        if (config_data != string.Empty)
        {
            Mono.Xml.SecurityParser xmlDoc = new Mono.Xml.SecurityParser();
            xmlDoc.LoadXml(config_data);
            SecurityElement xmlRoot = xmlDoc.ToXml();

            foreach (SecurityElement node in xmlRoot.Children)
            {
                if (node.Tag == "Item")
                {
                    UIParentPay.gouMai go_mai_info = new UIParentPay.gouMai();
                    string moule_id = node.Attribute("Id");
                    foreach (SecurityElement data in node.Children)
                    {
                        if ("LeftTop" == data.Attribute("local"))
                            go_mai_info.leftTop = data.Text != string.Empty ? data.Text : string.Empty;

                        if ("LeftBottom" == data.Attribute("local"))
                            go_mai_info.leftBottom = data.Text != string.Empty ? data.Text : string.Empty;

                        if ("RightTop" == data.Attribute("local"))
                            go_mai_info.rightTop = data.Text != string.Empty ? data.Text : string.Empty;

                        if ("RightMid" == data.Attribute("local"))
                            go_mai_info.rightBottom = data.Text != string.Empty ? data.Text : string.Empty;

                        if ("RightBottom" == data.Attribute("local"))
                            go_mai_info.Sprice_1 = data.Text != string.Empty ? data.Text : string.Empty;
                    }

                    // A repeated Id keeps its first entry.
                    if (!dictPayPanelInfo.ContainsKey(moule_id))
                    {
                        dictPayPanelInfo.Add(moule_id, go_mai_info);
                    }
                }
            }
        }

    }
    
    #endregion

    /// <summary>
    /// 充值购买数据
    /// </summary>
    private void ShowPaymentPanel(int moduleID)
    {
        // The panel is shown before the data check, so with no items it appears without being
        // filled.
        UIParentPay payment = UIMgr.Single().CreateOrGetUI<UIParentPay>(ClientGlobalData.UIPrefabPath + "UIParentPay");
        payment.ShowModuleByID(moduleID);
        List<PaymentData> list = new List<PaymentData>();
        foreach (var item in dictPaymentData.Values)
        {
            list.Add(item);
        }

        if (list.Count > 0)
        {
            payment.InitData(list, PlayerData.uid);
        }
        else
        {
            UnityEngine.Debug.Log("初始化支付界面数据有误");
        }
    }
}
