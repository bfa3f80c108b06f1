/*
 * Keeps this UI object aligned with part of an animated scene object. Awake chooses the target by
 * a hard-coded hierarchy path based on chapterID and isSecond. It then creates an empty parent
 * that copies the target's position, scale and rotation, and reparents this object under it with a
 * fixed scale and a chapter-specific local offset. Update copies the target's transform onto that
 * parent every frame, so this object follows the target while keeping its offset.
 */
using UnityEngine;

//跟随动画表演者的UI的深度与动画表演者保持一致
public class UIFollowTarget : MonoBehaviour {

    
    public float depth;
    public GameObject target;
    public float radio;
    Vector3 postion;

    public GameObject parentGo;
    public bool isSecond;
    public float targetX = 2.15f;
    public string chapterID;
    private void Awake()
    {
        // isSecond overrides chapterID when choosing the target. Any chapter id other than the two
        // named ones falls back to the ChooseMonkeyKing path.
        if(!isSecond)
        {
            if(chapterID == "Chapter1_4")
            {
                // The named scene objects and their child paths must already exist when Awake
                // runs, because the result is dereferenced immediately.
                target = GameObject.Find("Chapter1_4").transform.FindChild("anim").FindChild("Root").FindChild("BG2").gameObject;
            }else if (chapterID == "Chapter1_5")
            {
                target = GameObject.Find("Chapter1_5").transform.FindChild("Jumpin").FindChild("Root").FindChild("BG").gameObject;
            }
            else
            {
                target = GameObject.Find("ChooseMonkeyKing").transform.FindChild("ChooseMonkeyKingAnimation").FindChild("Root").FindChild("BG2").gameObject;
            }
        }
        else
        {
            target = GameObject.Find("SLD").transform.FindChild("OutSideSLD").FindChild("OutSideSLDAnimation").FindChild("Root").FindChild("BG").gameObject;
        }
        
        // The new parent has no parent of its own, so its localScale acts as its world scale and
        // matches the target's localScale.
        parentGo = new GameObject();
        parentGo.transform.position = target.transform.position;
        parentGo.transform.localScale = target.transform.localScale;
        parentGo.transform.rotation = target.transform.rotation;
        // Setting transform.parent keeps the world position, so chapters without an explicit
        // offset below keep their scene placement relative to the target.
        transform.parent = parentGo.transform;
        transform.localScale = new Vector3(1.05f, 1.05f, 1.0f);
        if (chapterID == "Chapter1_4")
        {
            transform.localPosition = new Vector3(0.63f, 0, -8);
        }
        else if(chapterID == "Chapter1_5")
        {
            transform.localPosition = new Vector3(0f, 0, 0);
        }
        // A second-scene object always sits at zero offset, whatever its chapterID.
        if(isSecond)
        {
            transform.localPosition = new Vector3(0f, 0, 0);
        }
        
    }
	// Update is called once per frame
	void Update () {
        parentGo.transform.position = target.transform.position;

        parentGo.transform.localScale = target.transform.localScale;
        parentGo.transform.rotation = target.transform.rotation;
	}


}
