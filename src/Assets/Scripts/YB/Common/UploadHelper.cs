using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 上传玩家进度到服务器
/// </summary>
public class UploadHelper
{
    private static UploadHelper instance;

    public static UploadHelper Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new UploadHelper();
            }
            return instance;
        }
    }

    public void UploadData()
    {
        if (ClientGlobalData.OffLineMode || string.IsNullOrEmpty(PlayerData.uid))
        {
            return;
        }
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict["key"] = PlayerData.loginKey;
        dict["latestCompleteChapter"] = PlayerData.latestCompleteChapter.ToString();
        dict["renCard"] = BagData.GetRoleCard();
        dict["avartarID"] = PlayerData.representCardId;
        dict["profileName"] = PlayerData.nickName;
        dict["HeadIcon"] = PlayerData.headIcon;
        dict["lan_stages_complete"] = PlayerData.pkLevel.ToString();
        dict["rank"] = PlayerData.curGrade.ToString();
        dict["points"] = PlayerData.curExp.ToString();
        dict["beforeAdd"] = PlayerData.pkBeforeAddLevel.ToString();
        dict["sixHeros"] = BagHeroData.getSixHeros();
        dict["bagHeros"] = BagHeroData.getBagHeros();
        HttpHelper.reqeust(NetWorkProtocol.Http_User_UpdateData, dict, ResUploadData, true, "加载中", string.Empty);
    }

    private void ResUploadData(string res_data, ReturnState ret_state)
    {
        if (ret_state != ReturnState.SUCCESS)
        {
            Debug.LogWarning("UploadHelper.ResUploadData 上传失败:" + ret_state);
            return;
        }
        try
        {
            JsonData json_data = JsonMapper.ToObject(res_data);
            int status_code = Convert.ToInt32(json_data["Status"].ToString());
            if (status_code != 100)
            {
                Debug.LogWarning("UploadHelper.ResUploadData 上传响应:" + status_code);
            }
        }
        catch (Exception)
        {
            Debug.LogError("UploadHelper.ResUploadData 格式有误");
        }
    }
}
