using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class UIDialogue : MonoBehaviour
{
    public GameObject OkMokey ;
    public GameObject ThreeMokey ;
    public GameObject OldMonkey ;
    public GameObject HappyMonkey ;
    public GameObject mask ;

    TweenPosition tweenPositionLeft;
    TweenPosition tweenPositionRight;

    GameObject currentTarget;
    UILabel CurLable;
    bool mLeft;
    float fWaittime ;
    public ChooseMonkeyKing.CaptionCallBack callback;
	void Start () {
	}
    void OnClickMask(GameObject go)
    {
        if (callback != null)
        {
            callback();
        }
        Destroy(gameObject);
        UIMgr.Single().DestroyUI<UIDialogue>();
    }
    public void initData(bool isLeft , string sayTest_Str ,float wait_time ,ChooseMonkeyKing.CaptionCallBack del ,string spriteName = "")
    {
        callback = del ;
	}

    public void OkMokeySay(string text, float wait_time)
    {
        currentTarget = OkMokey;
        fWaittime = wait_time;
        OkMokey.gameObject.SetActive(true);
        OkMokey.transform.FindChild("tween").GetComponent<TweenPosition>().AddOnFinished(
                   new EventDelegate.Callback(MoveFinished)
                   );
        CurLable = OkMokey.transform.FindChild("Content").FindChild("tweenBubble").FindChild("say").GetComponent<UILabel>();
        CurLable.gameObject.SetActive(false);
        CurLable.text = UITools.FilterString(text);
        CreateCloud();
    }
    public void ThreeMokeySay(string text, float wait_time)
    {
        currentTarget = ThreeMokey;
        fWaittime = wait_time;
        ThreeMokey.gameObject.SetActive(true);
        ThreeMokey.transform.FindChild("tween").GetComponent<TweenPosition>().AddOnFinished(
                   new EventDelegate.Callback(MoveFinished)
                   );
        CurLable = ThreeMokey.transform.FindChild("Content").FindChild("tweenBubble").FindChild("say").GetComponent<UILabel>();
        CurLable.gameObject.SetActive(false);
        CurLable.text = UITools.FilterString(text);
        CreateCloud();
    }
    public void OldMonkeySay(string text, float wait_time)
    {
        currentTarget = OldMonkey;
        fWaittime = wait_time;
        OldMonkey.gameObject.SetActive(true);
        OldMonkey.transform.FindChild("tween").GetComponent<TweenPosition>().AddOnFinished(
                   new EventDelegate.Callback(MoveFinished)
                   );
        CurLable = OldMonkey.transform.FindChild("Content").FindChild("tweenBubble").FindChild("say").GetComponent<UILabel>();
        CurLable.gameObject.SetActive(false);
        CurLable.text = UITools.FilterString(text);
        CreateCloud();
    }
    public void HappyMonkeySay(string text, float wait_time)
    {
        currentTarget = HappyMonkey;
        fWaittime = wait_time;
        HappyMonkey.gameObject.SetActive(true);
        HappyMonkey.transform.FindChild("tween").GetComponent<TweenPosition>().AddOnFinished(
                   new EventDelegate.Callback(MoveFinished)
                   );
        CurLable = HappyMonkey.transform.FindChild("Content").FindChild("tweenBubble").FindChild("say").GetComponent<UILabel>();
        CurLable.gameObject.SetActive(false);
        CurLable.text = UITools.FilterString(text);
        CreateCloud();
    }
    void MoveFinished()
    {
        StartCoroutine("delayDo");

        CurLable.gameObject.SetActive(true);
    }
    IEnumerator delayDo()
    {
        GameObject content = currentTarget.transform.FindChild("Content").gameObject;
        content.gameObject.SetActive(true);
        yield return new WaitForSeconds(fWaittime);
        UiHelper.onClick(OnClickMask, mask);
        UITools.playAnimation(go);
    }

    GameObject go ;
    private void CreateCloud()
    {
        go = Instantiate(Resources.Load("GUI/Prefabs/CloudLable")) as GameObject;
        go.transform.parent = CurLable.transform.parent.FindChild("back").transform;
        go.name = "CloudLable";

        string target_name = CurLable.transform.parent.parent.parent.parent.name;
        target_name = target_name.ToLower();
        Debug.Log("------------------------------------------ name = " + target_name);
        go.transform.localScale = Vector3.one;
        go.transform.localRotation = new Quaternion(0, 0, 0, 0);

        if (target_name.Contains("left"))
        {
            go.transform.localPosition = new Vector3(260, -60, 0);
        }
        else if (target_name.Contains("right"))
        {
            go.transform.localPosition = new Vector3(-100, -54, 0);
        }
    }

}
