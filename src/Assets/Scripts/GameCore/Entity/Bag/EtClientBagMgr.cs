/*
 * Bag-manager entity that turns card requests into card screens. During init it registers for the
 * game-card and word-card messages and attaches under the first EtPlayer entity. handleMsg then
 * reads the card type from the first parameter and opens the role-card screen, the oracle-card
 * screen or the word-card screen. Role and word cards appear only if the static BagData
 * dictionaries say the player owns them, while oracle cards come from the Oracle table for the
 * latest completed chapter. Releasing the entity clears BagData.
 */
using UnityEngine;
using System.Collections.Generic;
using Eb;

public class CEtClientBagMgr : CEntity
{
    public CEtClientBagMgr(string guid)
        : base()
    {
        mEntityType = (short)_eEtType.EtBagMgr;
        mEntityTypeStr = _eEtType.EtBagMgr.ToString();
    }

    public override void Create()
    {
      
    }

    public override void init()
    {
		regMsg ((int)ClientMsgDef.RequestGamecard);
		regMsg ((int)ClientMsgDef.RequestWordcard);
		CEntity parent = CClientApp.get().EntityMgr.findFirstEntity ((int)_eEtType.EtPlayer);
        setParent(parent);
    }

    public override void update(float elapsed_tm)
    {
       
    }
    public override void handleMsg(int msg_id, List<object> vec_param)
    {
		// vec_param[0] may be any object whose string form is an integer: the int 2 and the string
		// "2" both give 2. A non-numeric value makes Convert.ToInt32 throw, and an empty list
		// throws on the index.
		if(msg_id == (int)ClientMsgDef.RequestGamecard&&vec_param != null)
		{
			int  _gametype = System.Convert.ToInt32(vec_param[0].ToString());
			showRoleCard((GameCardType )_gametype);
		}
		else if(msg_id == (int)ClientMsgDef.RequestWordcard&&vec_param != null)
		{
			int  _gametype = System.Convert.ToInt32(vec_param[0].ToString());
            // Word-card requests branch on type: Oracle shows the oracle list, and any other type
            // shows the owned word cards.
            if (_gametype == (int)GameCardType.Oracle)
            {
                ShowOracleCard((GameCardType)_gametype);
            }
            else
            {
                showZiCard((GameCardType)_gametype);
            }
		}
    }

    /// <summary>
    /// The type argument is not used; the list holds every item GetCurAllList returns for
    /// PlayerData.latestCompleteChapter, with no ownership filter.
    /// </summary>
    private void ShowOracleCard(GameCardType type)
    {
        int cur_chapter_index = PlayerData.latestCompleteChapter;
        Debug.Log("cur_chapter_index=" + cur_chapter_index);

        List <UICardWordItemData> listDatas = new List<UICardWordItemData>();
        List<OracleItem> list = Oracle.Instance.GetCurAllList(cur_chapter_index);

        foreach (OracleItem item in list)
        {
            UICardWordItemData data = new UICardWordItemData();
            data.ID = item.id;
            data.pingYing = item.PingYin;

            data.cardBgSpriteName = "oracleZiCard";
            data.wordOracleSpriteName = item.oldSpriteName;
            data.pingYing = item.PingYin;
            data.isOracle = true;

            listDatas.Add(data);
        }

        UICardWord uiBag = UIMgr.Single().CreateOrGetUI<UICardWord>(ClientGlobalData.UIPrefabPath + "UICardWord");
        uiBag.InitData(listDatas);
    }

    private void showRoleCard(GameCardType type)
    {
        // Logs a custom analytics event through the data-analysis entity before the screen opens.
        CEtClientDataAnalysis pEntity = (CEtClientDataAnalysis)CClientApp.get().EntityMgr.findFirstEntity((int)_eEtType.EtDataAnalysis);
        pEntity.CustomEvent("RolePackage");


        UICardPerson uiBag = UIMgr.Single().CreateOrGetUI<UICardPerson>(ClientGlobalData.UIPrefabPath + "UICardPerson");
        List<RoleCardItem> listCardItem = new List<RoleCardItem>();

        List<RoleCardItem> listall = RoleCard.Instance.GetRoleListByType(type);

        // For each owned role card, keeps the first item of this type with the same id, so owned
        // cards of other types drop out and the result follows the bag dictionary's enumeration
        // order. Example: owning ids a and c, with a type list of a, b, c, yields a then c.
        foreach (var pair in BagData.dictRoleCard)
        {
            foreach (var item in listall)
            {
                if (pair.Value.id == item.ID)
                {
                    listCardItem.Add(item);
                    break;
                }
            }
        }

        uiBag.InitData(listCardItem);
    }
    private void showZiCard(GameCardType type)
    {
        CEtClientDataAnalysis pEntity = (CEtClientDataAnalysis)CClientApp.get().EntityMgr.findFirstEntity((int)_eEtType.EtDataAnalysis);
        pEntity.CustomEvent("WordPackage");

        UICardWord uiBag = UIMgr.Single().CreateOrGetUI<UICardWord>(ClientGlobalData.UIPrefabPath + "UICardWord");
        List<UICardWordItemData> listCardItem = new List<UICardWordItemData>();

        List<WordCardItem> listall = ZiCard.Instance.GetZiCardListByType(type);

        // Applies the same ownership filter as showRoleCard, but turns each match into
        // UICardWordItemData; wordName takes only the first element of item.name, converted to a
        // string.
        foreach (var pair in BagData.dictZiCard)
        {
            foreach (var item in listall)
            {
                if (pair.Value.id == item.ID)
                {
                    UICardWordItemData data = new UICardWordItemData();
                    data.ID = item.ID;
                    data.isOracle = false;
                    data.wordName = item.name[0].ToString();
                    data.wordOracleSpriteName = item.wordBrotherSpriteName;
                    data.pingYing = item.pinYing;
                    data.leftDesc = item.leftDesc;
                    data.rightDesc = item.rightDesc;
                    data.wordDescSpriteName = item.wordDescSpriteName;
                    data.wordEntitySpriteName = item.wordEntitySpriteName;
                    data.cardBgSpriteName = item.cardBgSpriteName;

                    listCardItem.Add(data);
                    break;
                }
            }
        }
        uiBag.InitData(listCardItem);
    }



    public override void release()
    {
        // Clears the shared static bag, so any other reader of BagData sees no cards afterwards.
        BagData.release();
    }
}

public class CEtClientBagMgrFactory : CEntityFactory
{
    public CEtClientBagMgrFactory()
        : base()
    {

    }
    public override short getEntityType()
    {

        return (short)_eEtType.EtBagMgr;

    }

    public override string getEntityTypeString()
    {
        return _eEtType.EtBagMgr.ToString();
    }
    public override CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data)
    {
        CEtClientBagMgr entity = new CEtClientBagMgr(load_data.entity_guid);
        return entity;
    }

}
