/*
 * One answer option in a quiz: InitData sets its text and the correct answer, and a click plays a
 * sound, posts the chosen and correct text, shows the highlight and then the right or wrong icon
 * with a feedback sound.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIOptionItem : MonoBehaviour
{
    public GameObject mLabel;
    public GameObject mSprite;
    public GameObject mRightSprite;
    public GameObject mRightIcon;
    public GameObject mWrongIcon;
    public bool mIsRight;
    public string mContent;
    string mCorrect;
    int mBeforeRightNum;
    int mBeforeWrongNum;

    void Start()
    {
        // Next's upper bound is exclusive, so right sounds are 112 or 113 and wrong sounds 115 or
        // 116.
        mBeforeRightNum = RandomNum(112, 114);
        mBeforeWrongNum = RandomNum(115, 117);
        UiHelper.onClick(OnClickBtn, mLabel);

        mRightSprite.SetActive(false);
    }


    public void InitData(string content, string correct, string audio_name, int type)
    {
        // Type 5 resizes the collider and both sprites to 130 by 70.
        if (type == 5)
        {
            mLabel.GetComponent<BoxCollider>().size = new Vector3(130, 70, 0);
            mSprite.GetComponent<UISprite>().SetDimensions(130, 70);
            mRightSprite.GetComponent<UISprite>().SetDimensions(130, 70);

        }
        mLabel.GetComponent<UILabel>().text = content;
        mContent = content;
        mCorrect = correct;
    }


    private void OnClickBtn(GameObject obj)
    {
        if (obj == mLabel)
        {
            CClientApp.get().PlayCommonMusic("sound102", _eSoundLayer.LayerNormal);

            List<object> module_info = new List<object>();
            module_info.Add(mContent);//当前内容
            module_info.Add(mCorrect);//正确内容
            // The payload is [chosen content, correct content].
            UIMgr.Single().postMsg((int)LocalMessage.CHANGEMODULE_RESIDUE, module_info);

            mRightSprite.SetActive(true);
            Isright(checkRight(mContent, mCorrect));
        }

    }


    int RandomNum(int start, int end)
    {
        System.Random gen_ran = new System.Random();
        int temp = gen_ran.Next();
        int num = gen_ran.Next(start, end);
        return num;
    }
    /// <summary>
    /// Draws again until the number differs from before; with two possible values it ends on the
    /// other one, e.g. before 112 yields 113.
    /// </summary>
    int GetDiff(int before, int num, int start, int end)
    {
        int a = num;
        if (before == num)
        {
            a = GetDiff(before, RandomNum(start, end), start, end);
        }
        return a;
    }
    //判断对错
    private bool checkRight(string content, string correct)
    {
        bool isRight = false;
        // String.Equals compares ordinally, so case and whitespace must match exactly.
        if (content.Equals(correct))
        {
            isRight = true;
        }
        else
        {
            isRight = false;
        }
        return isRight;
    }


    // 调用正确或错误的显示
    public void Isright(bool is_right)
    {
        if (is_right)
        {
            mRightIcon.SetActive(true);
            int a = RandomNum(112, 114);
            // The sound name is "sound" plus the number, such as "sound113", and differs from the
            // one drawn in Start.
            a = GetDiff(mBeforeRightNum, a, 112, 114);
            CClientApp.get().PlayCommonMusic("sound" + a, _eSoundLayer.LayerNormal);

        }
        else
        {
            mWrongIcon.SetActive(true);
            int a = RandomNum(115, 117);
            a = GetDiff(mBeforeWrongNum, a, 115, 117);
            CClientApp.get().PlayCommonMusic("sound" + a, _eSoundLayer.LayerNormal);

        }

    }
}
