/*
 * Fills one page of the PK map with up to seven chapter buttons: InitData hands each data entry to
 * the button at the same index, and a page with fewer than seven entries switches to a shorter
 * line sprite, moves the first two buttons and hides the unused ones.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIPKSmallMap : MonoBehaviour {

    public GameObject mGuide;

    public List<UIChapterItem> ItemButtons;
    public GameObject mLine;

   
    private List<MainLineSmallMapItem> mListItem = new List<MainLineSmallMapItem>();

    void Start()
    {
        
    }




    public void InitData(List<MainLineSmallMapItem> list_item)
    {
        mListItem = list_item;
        if (list_item != null)
        {
            for (int i = 0; i < list_item.Count; i++)
            {
                UIChapterItem mItem = ItemButtons[i];
                mItem.InitializedData(list_item[i],true);
            }

            if (list_item.Count < 7)
            {
                mLine.GetComponent<UISprite>().spriteName = "map_bg_line2";
                mLine.GetComponent<UISprite>().MakePixelPerfect();
                ItemButtons[0].transform.localPosition = new Vector3(-35, -15, 0);
                ItemButtons[1].transform.localPosition = new Vector3(260, 110, 0);
                for (int i = list_item.Count; i < ItemButtons.Count; i++)
                {
                    ItemButtons[i].gameObject.SetActive(false);
                }
            }
        }
    }

    public void showGuide(bool is_show)
    {
       UIChapterItem mItem = ItemButtons[0];
       // The guide marker is shown only on the page whose first button holds chapter 1.
       if (mItem.mItemData.chapterId == 1)
       {
           mGuide.SetActive(is_show);
       }
    }

}
