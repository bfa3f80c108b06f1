/*
 * Spawns rising balloon effects under this object and keeps between zero and MaxBallon of them
 * alive. Update creates at most one balloon per frame while the count is below MaxBallon.
 * CreateBallon picks a random prefab from listObj, a start position snapped to a 0.5 grid that
 * differs from every stored start position, and a scale that also sets rise speed. Each balloon
 * then gets a BalloonEffect, which calls Remove when it rises past local y 5. mList and mDic track
 * the same objects and are always changed together. OnEnable turns the mask camera on;
 * DestoryObject turns it off and tears everything down.
 */
using UnityEngine;
using System.Collections.Generic;

public class BalloonEffectMgr : MonoBehaviour {
    public int startX;
    public int endX;
    
    public int startY;
    public int endY;
    
    public float Speed_Min;
    public float Speed_Max;

    public int scale_Min;
    public int scale_Max;

    public int MaxBallon = 10;
    
    public Object[] listObj;

    private Transform mTrans;
    private List<GameObject> mList;

    /// <summary>
    /// Start position of each live balloon, checked by CheckRepeatPostion to avoid spawning two
    /// balloons at exactly the same point.
    /// </summary>
    private Dictionary<GameObject, Vector3> mDic;

    private GameObject maskCamera;

    void OnEnable()
    {
        mTrans = transform;
        mList = new List<GameObject>();
        mDic = new Dictionary<GameObject, Vector3>();

        // The mask camera is looked up under ClientRoot on every enable and stays active until
        // DestoryObject hides it.
        maskCamera = ClientRoot.get().transform.FindChild("UiCamera_Mask").gameObject;
        maskCamera.gameObject.SetActive(true);
    }
    
    /// <summary>
    /// Entry point for BalloonEffect; drops the object from both collections before destroying it,
    /// so the live count frees a slot for the next Update.
    /// </summary>
    public void Remove(GameObject go)
    {
        mList.Remove(go);
        mDic.Remove(go);
        Object.Destroy(go.gameObject);
    }

    public void CreateBallon()
    {
        // Grid values are in tenths, so a range of 0 to 3 gives x from 0.0 up to 2.5 in 0.5 steps.
        float x = CheckPrecision(startX,endX) * 0.1f ;
        float y = CheckPrecision(startY,endY) * 0.1f;
        float targetY = (float)(Random.Range(startY * 10, endY * 10)) * 0.1f;
        float scale = Random.Range(scale_Min, scale_Max) * 0.1f;

        // After MaxBallon + 1 collisions the spawn is abandoned; Update tries again next frame.
        int tries = 0;
        while (CheckRepeatPostion(x,y) == true)
        {
             if (++tries > MaxBallon)
             {
                 return;
             }
             x = CheckPrecision(startX, endX) * 0.1f;
             y = CheckPrecision(startY, endY) * 0.1f;
        }

        // Larger balloons rise faster: a scale of 0.8 gives a speed of 1.6 units per second.
        float speed = (scale * 2);
        int randIndex = Random.Range(0,listObj.Length);
        
        GameObject item = Instantiate(listObj[randIndex]) as GameObject;
        item.transform.parent = mTrans;
        item.gameObject.SetActive(true);
        // The scale is reused as the local z, so each balloon's depth follows its size.
        item.transform.localPosition = new Vector3(x, y, scale);
        item.transform.localScale = Vector3.one * scale;
        
         BalloonEffect effect = item.AddComponent<BalloonEffect>();
        effect.Move(new Vector3(x, targetY, 0f), speed, this);
        
        mList.Add(item);
        mDic.Add(item, item.transform.localPosition);
    }
    
    /// <summary>
    /// Returns a random value in tenths (upper bound exclusive) snapped to a multiple of 5: only a
    /// remainder of 4 rounds up. For example, 23 gives 20 and 24 gives 25.
    /// </summary>
    private int CheckPrecision(int _x, int _y)
    {
        int value = Random.Range(_x * 10, _y * 10);

        if (value % 5 > 3)
        {
            value = (value / 5 + 1) * 5;
        }
        else
        {
            value = (value / 5) * 5;
        }
        return value;
    }
    
    void Update(){
        if (mList.Count < MaxBallon){
            CreateBallon();
        }
    }
    
    /// <summary>
    /// Exact float comparison works here because both sides come from the same snapped grid values.
    /// </summary>
    private bool CheckRepeatPostion(float _x, float _y)
    {
        Dictionary<GameObject, Vector3> .ValueCollection vc = mDic.Values;

        foreach (Vector3 v in vc)
        {
            if (v.x == _x && v.y == _y)
            {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Hides the mask camera, destroys every live balloon and then this manager.
    /// </summary>
    public void DestoryObject()
    {
        maskCamera.gameObject.SetActive(false);
        foreach (GameObject go in mList)
        {
            Destroy(go.gameObject);
        }
        mDic.Clear();
        mList.Clear();
        
        Destroy(this.gameObject);
    }
}
