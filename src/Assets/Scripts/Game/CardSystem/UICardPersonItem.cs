/*
 * Displays one role card: InitData copies a RoleCardItem's background, icon and name onto the NGUI
 * widgets and keeps the item, and a click on the card opens the shared person detail view with
 * that same item. PersonCardData is a separate holder of card text and power values.
 */
using UnityEngine;

public class PersonCardData
{
    public			string		bgSpriteName;
    public			string		personInfoDesc;
    public			string		personTitle;
    public			int			magicPower;
    public			int			martialPower;
    public			int			wisdomPower;

    /// <summary>
    /// Only the background sprite name is set here; the text and power fields keep their defaults
    /// until assigned.
    /// </summary>
    public PersonCardData(string bgName)
    {
        this.bgSpriteName = bgName;
    }
}

public class UICardPersonItem : UIKeyBoardBase
{
    public UISprite background;
    public UISprite roleIcon;
    public UILabel  nickName;
    public UILabel  titleName;

    RoleCardItem    data;


    void Start()
    {
        UiHelper.onClick(HandleClickButton,this.gameObject);
    }


    public		void		InitData(RoleCardItem _data)
    {
        this.data = _data;
        this.background.spriteName = this.data.cardBgSpriteName;

        // The icon atlas is looked up from the icon's sprite name and assigned before the sprite
        // name, so the name is resolved in the right atlas.
        this.roleIcon.atlas = AtlasManager.Instance.GetAtlasBySpriteName(_data.roleIconSpriteName);

        this.roleIcon.spriteName = this.data.roleIconSpriteName;

        this.nickName.text = _data.name;

        this.titleName.gameObject.SetActive(false);
    }


    public		void		HandleClickButton(GameObject go)
    {
        UIPersonDetailCard temp = UIMgr.Single().CreateOrGetUI<UIPersonDetailCard>(ClientGlobalData.UIPrefabPath + "UIPersonDetailCard");
        temp.InitData(data);
    }
}
