/*
 * Pages through six prefabs named "GUI/Prefabs/FamilyControl" plus "UIDescription1" to
 * "UIDescription6" with the right and left buttons, keeping one instance at a time under this
 * object's parent. Each page change destroys the previous instance before loading the next.
 */
using UnityEngine;
using System.Collections.Generic;

public class FamilyControl : MonoBehaviour {
    public List<string> familyControl;
    private int curIndex = 0;
    private GameObject curFamilyControl;
    private GameObject nextFamilyControl;
    public GameObject leftButton;
    public GameObject rightButton;
	// Use this for initialization
	void Start () {
        // Replaces any list set in the Inspector.
        familyControl = new List<string>();
            familyControl.Add("UIDescription1");
            familyControl.Add("UIDescription2");
            familyControl.Add("UIDescription3");
            familyControl.Add("UIDescription4");
            familyControl.Add("UIDescription5");
            familyControl.Add("UIDescription6");
            // The post-increment is undone on the next line, so the first page loads and curIndex
            // stays 0.
            LoadResourse(familyControl[curIndex++]);
            curIndex = 0;
			UIEventListener.Get(rightButton).onClick =  next;
			UIEventListener.Get(leftButton).onClick = last;
	}
   void LoadResourse(string name)
   {
       

       // After the first load nextFamilyControl always equals curFamilyControl, so every later
       // call destroys the page on screen.
       if (nextFamilyControl != null)
       {
           Destroy(curFamilyControl.gameObject);
       }
       {
            string  path = "GUI/Prefabs/FamilyControl" + name;
            Debug.Log("++++++++++++++++++++++++++++++++++++");
           Debug.Log(path);
           curFamilyControl = Instantiate(Resources.Load(path)) as GameObject;
           curFamilyControl.transform.parent = transform.parent;
           curFamilyControl.transform.localPosition = Vector3.zero;
           curFamilyControl.transform.localScale = Vector3.one;
           nextFamilyControl = curFamilyControl;
       }
       
       
     
		
   }
   public void next(GameObject nt)
   {
       // Stops at index 5, the sixth page.
       if (curIndex >= 0 && curIndex < 5)
       {
           curIndex++;

           LoadResourse(familyControl[curIndex]);
       }
       else
       {
           return;
       }
   }
   public void last(GameObject lt)
   {
       if (curIndex > 0)
       {
           curIndex--;
           LoadResourse(familyControl[curIndex]);
       }
       else
       {
           return;
       }
   }
}
