/*
 * A pop-up window whose close button calls Close. Awake sets animGO to the "tween" child, and
 * InitData hands a caller's callback to the CheckFingerMove component.
 */
using UnityEngine;

public class UIFamilyControl : PopuUpWindow
    {
        public GameObject closeButton;
	    public CheckFingerMove checkFingerMove;

        private void Awake()
        {
			animGO = transform.FindChild("tween").gameObject;
        }

		public void InitData(CallBackDelegate _callBack)
		{
			checkFingerMove.callBack = _callBack;
		}
        // Use this for initialization
        void Start()
        {
            UiHelper.onClick(onClick, closeButton);
        }
        
        private void onClick(GameObject go)
        {
            Close();
        }
    }
