/*
 * GongNvSpeak pauses state 0 and shows line c05-13 for LaoShenXian; LaoShenXianSpeakEnd resumes
 * the animation when the speaking ends.
 */
using UnityEngine;
using SmoothMoves;
public class MouShenXian : MonoBehaviour
{

    public BoneAnimation Cur_Anim;

    private void GongNvSpeak()
    {
        Cur_Anim.mAnimationStates[0].speed = 0f;
		UISinglePersonSpeak ui = UIMgr.Single().CreateOrGetUI<UISinglePersonSpeak>(ClientGlobalData.UIPrefabPath+"Chapter5/UISinglePersonSpeak");
		ui.Speak("LaoShenXian" , "c05-13" , LaoShenXianSpeakEnd);
    }

    private void LaoShenXianSpeakEnd()
    {
        Cur_Anim.mAnimationStates[0].speed = 1f;
    }
}
