/*
 * Card-flip screen: the flipped card shows card_xiaoShiHou, and the other cards take names from a
 * two-entry queue. A null flip restarts a 3-second timer that ends in callBack.
 */
using System.Collections;
using System.Collections.Generic;

public class UISelectPeople : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject CloseButton;
    public List<UIFanPai> fanPaiList;
    public HandleCallBackEventMethod callBack;
    private string name1;
    private string name2;
    private string name = "card_xiaoShiHou";
    private Queue<string> results;
    // Use this for initialization
    void Start()
    {
        foreach (UIFanPai fanPai in fanPaiList)
        {
            fanPai.callBack = FanPaiCallBack;
        }

        results = new Queue<string>();
        results.Enqueue("card_nv");
        results.Enqueue("card_pang");
    }

    IEnumerator delayDo()
    {
        yield return new UnityEngine.WaitForSeconds(3);
        if (callBack != null)
            callBack();
    }

    private void FanPaiCallBack(UnityEngine.GameObject go)
    {
        if (go == null)
        {
            // Stopping by name works because the coroutine is also started by name, so each null
            // call restarts the 3-second wait instead of stacking timers.
            base.StopCoroutine("delayDo");
            base.StartCoroutine("delayDo");
        }
        // The queue drains and is not refilled. With three cards and the second flipped, the first
        // gets card_nv and the third gets card_pang; later calls leave non-flipped cards
        // unchanged.
        foreach (UIFanPai fanPai in fanPaiList)
        {
            if (fanPai.gameObject == go)
            {
                fanPai.SetSpriteName(name, string.Empty);
            }
            else if (results.Count > 0)
            {
                fanPai.SetSpriteName(results.Dequeue(), string.Empty);
            }
        }


    }

    public void InitData(List<string> list_rold_card_id)
    {
    }
}
