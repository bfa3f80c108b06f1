/*
 * Shows one role card's artwork, names and three power ratings, and closes on the close button or
 * on any keyboard confirm. Every keyboard direction returns closeButton, so focus never leaves it.
 * TriggerClickEvent routes any confirmed object to onClick, which destroys this UI through UIMgr.
 * InitData fills the sprites and labels, then shows as many child pips under each power object as
 * that power's value.
 */
using UnityEngine;
public class UIPersonDetailCard : UIKeyBoardBase
{
    public GameObject closeButton;

    public UISprite cardBgName;

    public UISprite cardIconName;

    public UILabel roleNameLabel;

    public UILabel Title1;

    public UILabel Title2;

    public GameObject magicPower;

    public GameObject martialPower;

    public GameObject wisdomPower;


    void Awake()
    {
        ShowFisrtButtonEvent = ShowFisrtButton;

        moveUpEvent = MoveUp;
        moveDownEvent = MoveDown;

        moveRightEvent = MoveRight;
        moveLeftEvent = MoveLeft;

        triggerClickEvent = TriggerClickEvent;
    }

    public GameObject ShowFisrtButton()
    {
        return closeButton;
    }

    private GameObject MoveUp()
    {
        return closeButton;
    }

    private GameObject MoveDown()
    {
        return closeButton;
    }

    private GameObject MoveRight()
    {
        return closeButton;
    }

    private GameObject MoveLeft()
    {
        return closeButton;
    }

    private void TriggerClickEvent(GameObject go)
    {
        Debug.LogWarning("go.name : " + go.name);

        onClick(go);
    }

    public void InitData(RoleCardItem _data)
    {
        cardBgName.spriteName = _data.cardBgSpriteName;
        // The atlas is set before the sprite name, so the name is looked up in the atlas that
        // holds that icon.
        cardIconName.atlas = AtlasManager.Instance.GetAtlasBySpriteName(_data.roleIconSpriteName);
        cardIconName.spriteName = _data.roleIconSpriteName;
        Title1.text = _data.roleName;
        Title2.text = _data.roleTitle;
        roleNameLabel.text = _data.name;


        ResetGrid(magicPower.transform, _data.magicValue);
        ResetGrid(martialPower.transform, _data.forceValue);
        ResetGrid(wisdomPower.transform, _data.wisdomValue);


    }

    /// <summary>
    /// Shows the first maxValue children and hides the rest: with 5 children and a value of 3,
    /// children 0-2 show and 3-4 hide. Zero or less hides all of them; 5 or more shows all.
    /// </summary>
    private void ResetGrid(Transform grid, int maxValue)
    {
        for (int i = 0; i < grid.childCount; i++)
        {
            if (maxValue <= i)
                grid.GetChild(i).gameObject.SetActive(false);
            else
            {
                grid.GetChild(i).gameObject.SetActive(true);
            }
        }
    }

    void Start()
    {
        UiHelper.onClick(onClick, closeButton);
    }

    private void onClick(GameObject go)
    {
        UIMgr.Single().DestroyUI<UIPersonDetailCard>();
    }
}
