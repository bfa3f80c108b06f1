/*
 * A paged introduction. PageList holds the pages, curId is the visible one, and ShowPage activates
 * only that page. The left and right buttons step with MoveLast and MoveNext. Stepping past the
 * last page fades the panel out, then destroys this UI and, the first time for each uid, opens
 * UISelectCardRole. TurnPage lets other UIs jump to a page. The keyboard navigation delegates
 * cycle through mButtons and send clicks to the same onClick.
 */
using System.Collections.Generic;
using UnityEngine;

//描述游戏内容的UI
public class UIGameIntroduce : UIKeyBoardBase {
    public List<GameObject> PageList;                       //Page的集合
    public GameObject leftButton;                           //左翻页
    public GameObject rightButton;                          //右翻页
    public GameObject closeButton;                          //关闭
    public UIPanel panel;
    int curId;
    /// <summary>
    /// Set from PageList.Count in Start. Until then it is 0, so MoveNext would go straight to the
    /// fade.
    /// </summary>
    int MaxId = 0;
	public List<GameObject> mButtons;             //所有的按钮

	private int curUpOrDownID = -1;             //当前上下按钮组 位置标志
	private int curRightOrLeftID = -1;          //当前左右按钮组 位置标志 
        void Awake()
        {
		ShowFisrtButtonEvent = new MoveCallBackEventDelegate(ShowFisrtButton);
		moveLeftEvent = new MoveCallBackEventDelegate(MoveLeft);
		moveRightEvent = new MoveCallBackEventDelegate (MoveRight);
		triggerClickEvent = new TriggerClickEventDelegate (TriggerClickEvent);

        }
        // Use this for initialization
        void Start()
        {
            UiHelper.onClick(onClick, leftButton, rightButton, closeButton);
            MaxId = PageList.Count;    
        }

        public void TurnPage(int pageNum)
        {
            // pageNum is not range-checked and should lie in [0, PageList.Count). An out-of-range
            // value hides every page.
            curId = pageNum;
           ShowPage();
            // ShowPage turns both arrows on first, so only the left arrow is turned off here, and
            // only on page 0.
            if(curId == 0)
            {
                leftButton.gameObject.SetActive(false);
            }
        }

		public GameObject ShowFisrtButton()
	    {
			if (mButtons.Count > 0) {
				return mButtons [0];
			}
			return null;
	    }

		//当向右移时动按钮的回调函数
		private GameObject MoveRight()
		{
			curRightOrLeftID ++;
			// Wraps like the other navigation callbacks, but has no empty check, so mButtons must
			// hold at least one button.
			if (curRightOrLeftID >= mButtons.Count) {
				curRightOrLeftID = 0;
			}

			GameObject go = mButtons [curRightOrLeftID];
			return go;
		}

		//当向左移动按钮的回调函数
		private GameObject MoveLeft()
		{
			curRightOrLeftID --;
			if (curRightOrLeftID < 0) {
				curRightOrLeftID = mButtons.Count - 1;
			}

			GameObject go = mButtons [curRightOrLeftID];
			return go;
		}
		//当点击按钮的时候调用的函数
		private void TriggerClickEvent(GameObject go)
		{
			// Resetting the index means the next move right after a click starts again at
			// mButtons[0].
			curUpOrDownID = -1;
			curRightOrLeftID = -1;
			onClick (go);
		}
	        private void onClick(GameObject go)
        {
            if(go == leftButton)
            {
                MoveLast();
            }
            else if(go == rightButton)
            {
                MoveNext();
                
            }
            else if(go == closeButton)
            {
			// The close button only logs here. The panel is closed only by paging past the end.
			Debug.Log("----------CloseButton--------------");
            }
        }

        void OnFinished()
        {
            UIMgr.Single().DestroyUI<UIGameIntroduce>();
            // A PlayerPrefs key per uid: the default 0 means the role selection has not been
            // shown, and setting it to 100 stops it from opening again for that uid.
            int i = PlayerPrefs.GetInt(PlayerData.uid + "UISelectCardRole", 0);
            Debug.Log("i = " + i);
            if (i == 0)
            {
                PlayerPrefs.SetInt(PlayerData.uid + "UISelectCardRole", 100);
                UISelectCardRole usc = UIMgr.Single().CreateOrGetUI<UISelectCardRole>(ClientGlobalData.UIPrefabPath + "UISelectCardRole"); 
                usc.InitData("0", PlayerData.IsInvitedByOther);
            }
        }

	        public void MoveNext()
	        {
	            rightButton.gameObject.SetActive(true);
	            curId++;
	            // With 3 pages, curId going from 2 to 3 starts a 0.5 s fade from alpha 1 to 0
	            // instead of drawing a page.
	            if (curId >= MaxId)
	            {

	                TweenAlpha ta = TweenAlpha.Begin(panel.gameObject , 0.5f, 0);
	                ta.from = 1;
	                ta.to = 0;

	                ta.AddOnFinished(OnFinished);

	                // Disabling the collider blocks further right clicks during the fade, so no
	                // second fade or OnFinished handler is added.
	                rightButton.GetComponent<BoxCollider>().enabled = false;
	            }
	            else
	            {
	                ShowPage();
	            }
	        }
	
	        public void MoveLast()
	        {
	            curId--;
	            leftButton.gameObject.SetActive(true);
	            // Clamps at page 0 without redrawing, and the check below then hides the left
	            // arrow on the first page.
	            if (curId < 0)
	            {
	                curId = 0;
			} else
            {
                ShowPage();
            }
            if (curId <= 0)
            {
                leftButton.gameObject.SetActive(false);
            }
        }
        public void ShowPage()
        {
            leftButton.gameObject.SetActive(true);
            rightButton.gameObject.SetActive(true);
            for(int i =0;i<PageList.Count;i++)
            {
                if(i == curId)
                {
                    PageList[i].gameObject.SetActive(true);
                }
                else
                {
                    PageList[i].gameObject.SetActive(false);
                }
            }
        }
    }
