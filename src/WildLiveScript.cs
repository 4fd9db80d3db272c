/*
 * Rebuilds a vertical list of live-stream groups from a JSON string. Each SetDisplay call destroys
 * the previously created group objects, parses the text with JsonUtility, and stacks one new group
 * per entry downward from mPos.
 */
using System.Collections.Generic;
using UnityEngine;
using GSProto;

public class WildLiveScript : MonoBehaviour {

    public GameObject mRoot;
    public GameObject mLiveGroupItemObj;
    public UIScrollView mScrollView;

    public Transform mPos;

    public List<WildGroupLiveItemScript> mLiveGroupList = new List<WildGroupLiveItemScript>();

    private void OnDestroy() {
        mLiveGroupList.Clear();
        mLiveGroupList = null;
        mLiveGroupItemObj = null;
        mRoot = null;
        mPos = null;
        mScrollView = null;
    }
    public void SetDisplay(string strDes) {
        // Old groups are destroyed first, so repeated calls don't stack duplicates.
        for (int i = 0; i < mLiveGroupList.Count; i++) {
            WildGroupLiveItemScript sc = mLiveGroupList[i];
            mLiveGroupList[i] = null;
            GameObject.DestroyObject(sc.gameObject);
        }
        mLiveGroupList.Clear();
        LiveJosnData data = JsonUtility.FromJson<LiveJosnData>(strDes);
        if (data != null) {
            // Each group is placed at the running height, which then drops by that group's height.
            // With mPos at y 100 and group heights 40 and 60, the groups sit at 100 and 60.
            float fHeight = mPos.localPosition.y;
            for (int i = 0; i < data.groups.Count; i++) {
                GameObject obj = NGUITools.AddChild(mRoot, mLiveGroupItemObj);
                WildGroupLiveItemScript _sc = obj.GetComponent<WildGroupLiveItemScript>();
                if (_sc != null) {
                    _sc.transform.localPosition = new Vector3(_sc.transform.localPosition.x, fHeight, _sc.transform.localPosition.z);
                    _sc.SetDisplay(data.groups[i], i);
                    fHeight -= _sc.GetHeight();
                    mLiveGroupList.Add(_sc);
                }
            }
        }
        HandleSetCellFinish();
    }
    void HandleSetCellFinish() {
    }
}
