/*
 * Drives parallax for a map dragged by NGUI. Start shifts the map left to fit the screen's aspect
 * and sets MoveTotalDistace to twice the screen width. Each Update copies the map's x into
 * mapChild and takes how far it moved since the last frame (Last_x). The clouds, small cloud and
 * sun are shifted by fractions of that movement. The two tree layers move by 1x and 3x in the
 * opposite sign, each clamped within 250 units left of its starting x. OnPress and OnDrag keep the
 * monkey's x proportional to the map's position while the map is pressed.
 */
using UnityEngine;

//导航控制视差的脚本
public class UIDrageMapMonitor : MonoBehaviour {
	public GameObject map;
	public GameObject Monkey;
	private Transform trans;
	private TweenPosition tp;
	public GameObject mapChild;
	public GameObject cloud;
	public GameObject cloud_Small;
	public GameObject leftTree;
	public GameObject LeftTree_child;
	public GameObject sun;
	public bool isStartDrag;
	public bool isPressed =false;
	bool isPlay = false;
	private float speed = 10;
	/// <summary>
	/// This initial value is replaced in Start by twice the screen width.
	/// </summary>
	private float MoveTotalDistace = 1134f;
	private float slowDown = 0.1f;
	private Transform mTran;
	private float Last_x;
	private float LeftTreeX;
	private float LeftTreeChildX;
	private int  CurDragDistace = 0;
        void Start () {
		trans = map.transform;
		mTran = map.transform;
		LeftTreeX = leftTree.transform.localPosition.x;
		LeftTreeChildX = LeftTree_child.transform.localPosition.x;
		float screenWidth = NGUIScreenAjustTools.get().GetWidth();
		float screenHeight = NGUIScreenAjustTools.get().getHeight();
		float offset = ClientRoot.get().GetComponent<UIRoot>().manualHeight;
		// Compares the map's 1024 design width with the screen width scaled to manualHeight. For a
		// 1280x720 screen with manualHeight 768, the result is 1024 - 1365.3 = -341.3, so the map
		// moves left. A narrower screen gives a positive value, which is clamped to 0 so the map
		// is never pushed right.
		float deltaWith =1024f - screenWidth * offset / screenHeight;
		if (deltaWith > 0f) {
			deltaWith = 0f;
		}
		map.transform.localPosition = new Vector3 (deltaWith, 0, 0);
		MoveTotalDistace = screenWidth * 2;
	}

	void Update () {
		mapChild.transform.localPosition = new Vector3 (mTran.transform.localPosition.x, 0, 0);
		// The delta is the previous x minus the current x. If the map moves 10 units left, the
		// cloud moves +1, the small cloud +3 and the sun +0.8, while the trees below move -10 and
		// -30. Last_x starts at 0, so the first frame's delta is the map's whole initial offset.
		cloud.transform.localPosition += new Vector3 ((Last_x - mapChild.transform.localPosition.x) * slowDown, 0, 0);
		cloud_Small.transform.localPosition += new Vector3 ((Last_x - mapChild.transform.localPosition.x) * 0.3f, 0, 0);
		sun.transform.localPosition += new Vector3 ((Last_x - mapChild.transform.localPosition.x) * 0.08f, 0, 0);
		leftTree.transform.localPosition -= new Vector3 ((Last_x - mapChild.transform.localPosition.x) * 1f, 0, 0);
		#region  leftTree X_range
		// Keeps the tree within [LeftTreeX - 250, LeftTreeX] around its starting position.
		if (leftTree.transform.localPosition.x <= LeftTreeX - 250) {
			leftTree.transform.localPosition = new Vector3 (LeftTreeX - 250, leftTree.transform.localPosition.y, 0);
		} else if (leftTree.transform.localPosition.x >= LeftTreeX) {
			leftTree.transform.localPosition = new Vector3 (LeftTreeX, leftTree.transform.localPosition.y, 0);
		}
		#endregion
		LeftTree_child.transform.localPosition -= new Vector3 ((Last_x - mapChild.transform.localPosition.x) * 3f, 0, 0);
		#region  LeftTree_child X_range
		if (LeftTree_child.transform.localPosition.x <= LeftTreeChildX - 250) {
			LeftTree_child.transform.localPosition = new Vector3 (LeftTreeChildX - 250, LeftTree_child.transform.localPosition.y, 0);
		} else if (LeftTree_child.transform.localPosition.x >= LeftTreeChildX) {
			LeftTree_child.transform.localPosition = new Vector3 (LeftTreeChildX, LeftTree_child.transform.localPosition.y, 0);
		}
		#endregion
		// Must run last so that the next frame's delta covers only one frame of movement.
		Last_x = mapChild.transform.localPosition.x;
	}

	void OnPress(bool pressed){
		if (pressed) {
			isPressed = true;

		} else {
			isPressed = false;
			// Releasing destroys any tween made by PlayMonkeyAnimal, leaving tp null so the next
			// call builds a new one.
			if (tp != null) {
				Destroy (tp);
			}
		}
	}
	public void OnDrag(Vector2 delta){
		isStartDrag = true;
		// isStartDrag has just been set, so the monkey only moves while isPressed is true.
		if(isStartDrag&&isPressed){
			// Maps the map position to a monkey offset. A map x of -1280 on a 1280-wide screen
			// (total 2560) gives -20. The monkey's y and z are set to 0.
			float result = (trans.localPosition.x / MoveTotalDistace) * 40f;
			Monkey.transform.localPosition = new Vector3 (result, 0, 0);
		}
	}

        private void PlayMonkeyAnimal(float distance)
	{
		if (tp != null) {
			// While a tween is running, only its duration is changed to 1/|distance|: a distance
			// of 2 gives 0.5 s.
			tp.duration = 1/Mathf.Abs (distance);
			Debug.Log (tp.duration);
			return;
		}
		// Moves the monkey to x -36 and ping-pongs it between -40 and -32 with a 0.5 s tween.
		Monkey.transform.localPosition = new Vector3 (-36f, Monkey.transform.localPosition.y, Monkey.transform.localPosition.z);
		Vector3 from_V3 = Monkey.transform.localPosition - new Vector3 (4f, 0f, 0f);
		Vector3 to_V3 = Monkey.transform.localPosition + new Vector3 (4f, 0f, 0f);
		tp = TweenPosition.Begin (Monkey.gameObject, 0.5f, to_V3);
		tp.from = from_V3;
		tp.to = to_V3;
		tp.style = UITweener.Style.PingPong;
	} 
}
