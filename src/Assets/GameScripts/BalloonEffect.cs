/*
 * Floats one balloon upward: each frame Update raises its local y by speed times frame time, and
 * once y passes 5 it asks the manager passed to Move to remove and destroy it, so Move must run
 * before updates rely on it.
 */
using UnityEngine;
using System.Collections.Generic;

public class BalloonEffect : MonoBehaviour {

    private float mSpeed;
    private Transform mTrans;
    public Vector3 mTartetPostion;
    bool mPlay = false;
    BalloonEffectMgr parent;
    void Start(){
        mTrans = this.transform;
    }
    public void Move(Vector3 _targetPostion, float _speed, BalloonEffectMgr _parent){
        this.parent = _parent;
        this.mSpeed = _speed;
        this.mTartetPostion = _targetPostion;
        mPlay = true;
    }
    void Update(){
        float ty = this.transform.localPosition.y + mSpeed * Time.deltaTime;
        this.transform.localPosition = new Vector3(this.transform.localPosition.x,ty, this.transform.localPosition.z);
        if (this.transform.localPosition.y > 5){
            parent.Remove(this.gameObject);
        }
    }
}
