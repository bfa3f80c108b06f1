/*
 * Handles a click on a role object. It hides the scene's finger hint and plays a shake animation.
 * It then either invokes an assigned callback or, outside chapter 1, plays a sound chosen by the
 * role type.
 */
using SmoothMoves;
using UnityEngine;
using System;
public class ClickRole : MonoBehaviour
{
    Animation anim;

    //任务id
    public int id;
    public RoleType type;

    /// <summary>
    /// When set, it takes over from the built-in sound choice and is always invoked with null.
    /// </summary>
    public  CallBackDelegate callBack;

    public void OnMouseDown()
    {
        UISence sence = UIMgr.Single().GetUI<UISence>();
        if (sence != null)
        {
            sence.HideFinger();
        }

        // 播放动画
        PlayAnimat();


        // 音效（在确认任务卡时添加）
        if (callBack != null)
        {
            // The callback replaces the role sounds below; they play only when no callback is set.
            callBack.Invoke(null);
        }
        else
        {
            // 这个是第一次确认任务卡，他俩播放声音小心，强调下再次卡牌，防止引导播放多次

            if (ChapterMgr.Instance.chapterId != 1)
            {
                if (type == RoleType.FatMonkey)
                { // 胖猴子

                    CClientApp.get().PlayCommonMusic("sound32");
                }
                else if (type == RoleType.WuKong)
                { // 大猴子孙悟空

                    CClientApp.get().PlayCommonMusic("sound34");
                }
                else if (type == RoleType.OldMonkey)
                { // 猪八戒

                    CClientApp.get().PlayCommonMusic("sound31");
                }
                else if (type == RoleType.XiaoHua)
                { // 小花

                    CClientApp.get().PlayCommonMusic("sound30");
                }
                else if (type == RoleType.ReXueMonkey)
                { // 红孩儿

                    CClientApp.get().PlayCommonMusic("sound33");
                }
                else
                {
                    // The random branch picks v from 0 to 4, giving "sound30" to "sound34"; for
                    // example, v = 2 plays "sound32".
                    System.Random rd = new System.Random();
                    int v = rd.Next(0, 5);
                    CClientApp.get().PlayCommonMusic("sound3" + v);
                }
            }
        }
    }


    /// <summary>
    /// The Animation component is created only once, so a later call with a different name still
    /// plays the clip added first.
    /// </summary>
    public void PlayAnimat(string animatName = "RoleShake")
    {
        anim = this.gameObject.GetComponent<Animation>();
        if (anim == null)
        {

            /// 2014-08-14
            anim = this.gameObject.AddComponent<Animation>();
            AnimationClip clip;

            string name = animatName;
            // The clip is loaded from Resources under "Main/Animation/" and is registered under
            // the same name passed in.
            string path = "Main/Animation/" + animatName;
            clip = Resources.Load(path) as AnimationClip;
            anim.AddClip(clip, name);
            anim.clip = clip;

        }
        anim.Play();
    }


}
