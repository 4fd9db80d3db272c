/*
 * Tracks each team's collected counts for three item base IDs, animates a flying icon whenever a
 * count rises, and lights a row of progress objects for the base ID 30 count. Callers push new
 * totals through SetBlueNums or SetRedNums. Each one compares the new total with the stored value
 * to decide whether to spawn a PineConesAnimationScript instance, then stores the total. Update
 * copies every stored count into labels each frame. SetProgress runs from Start and after each
 * base ID 30 update, and checks the progress objects against the cap read in Start.
 */
using UnityEngine;

public class LootFruitProgressScript : MonoBehaviour {

    public UILabel[] mLabelBlueNums;
    public UILabel[] mLabelRedNums;

    public GameObject[] mTweenPositions;
    public GameObject mPrefabPineCones;
    public GameObject[] mBlueFruitProgresses;
    public GameObject[] mRedFruitProgresses;

    /// <summary>
    /// Slot 3 holds base ID 30, slot 1 holds base ID 34 and slot 2 holds base ID 35. Slot 0 is
    /// never written here and stays 0.
    /// </summary>
    private int[] mBlueNums = new int[4];
    private int[] mRedNums = new int[4];
    /// <summary>
    /// Only slot 3 is filled, from the rule's win conditions in Start. Until Start runs it is 0, so
    /// any positive base ID 30 count lights every progress object.
    /// </summary>
    private int[] mMaxNums = new int[4];

	// Use this for initialization
	void Start () 
    {
        // int.Parse throws if the win condition text is not a plain integer, which would stop
        // Start before the first SetProgress.
        mMaxNums[3] = int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetRuleItem(1).mWinConditions);
        SetProgress();
	}

    public void SetBlueNums(int iBaseID, int iNum, UnityEngine.Camera mNguiCamera, Vector3 vPineConesPos)
    {
        // The sound plays on a total of exactly 10 for any base ID, before the ID is checked.
        if (iNum == 10)
        {
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_COLLOECTREADY);
        }

        // Turns the screen position into a world position so the spawned icon starts where the
        // item was collected.
        Vector3 vFrom = mNguiCamera.ScreenToWorldPoint(vPineConesPos);

        if (iBaseID == 30)
        {
            // An icon is spawned only when the total rises. An equal or lower total just
            // overwrites the stored value.
            if (mBlueNums[3] < iNum)
            {
                GameObject obj = NGUITools.AddChild(this.gameObject, mPrefabPineCones);
                if (null != obj)
                {
                    // The world position is set first, so the localPosition read below is relative
                    // to this object, the parent given to AddChild.
                    obj.transform.position = vFrom;
                    PineConesAnimationScript pineConAnimScript = obj.GetComponent<PineConesAnimationScript>();
                    if (null != pineConAnimScript)
                        pineConAnimScript.SetDisplay(obj.transform.localPosition, mTweenPositions[3].transform.localPosition, "battle_gem_purple");
                }
            }

            mBlueNums[3] = iNum;

            // Only base ID 30 refreshes the progress row. IDs 34 and 35 appear only through the
            // labels in Update, and any other ID is ignored.
            SetProgress();


           
        }
        else if (iBaseID == 34)
        {
            if (mBlueNums[1] < iNum)
            {
                GameObject obj = NGUITools.AddChild(this.gameObject, mPrefabPineCones);
                if (null != obj)
                {
                    obj.transform.position = vFrom;
                    PineConesAnimationScript pineConAnimScript = obj.GetComponent<PineConesAnimationScript>();
                    if (null != pineConAnimScript)
                        pineConAnimScript.SetDisplay(obj.transform.localPosition, mTweenPositions[1].transform.localPosition, "battle_gem_purple");
                }
            }
            mBlueNums[1] = iNum;
        }
        else if (iBaseID == 35)
        {

           
            if (mBlueNums[2] < iNum)
            {
                GameObject obj = NGUITools.AddChild(this.gameObject, mPrefabPineCones);
                if (null != obj)
                {
                    obj.transform.position = vFrom;
                    PineConesAnimationScript pineConAnimScript = obj.GetComponent<PineConesAnimationScript>();
                    if (null != pineConAnimScript)
                        pineConAnimScript.SetDisplay(obj.transform.localPosition, mTweenPositions[2].transform.localPosition, "battle_gem_purple");
                }
            }
            mBlueNums[2] = iNum;
        }
    }

    public void SetRedNums(int iBaseID, int iNum, UnityEngine.Camera mNguiCamera, Vector3 vPineConesPos)
    {
        if (iNum == 10)
        {
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_COLLOECTREADY);
        }

        Vector3 vFrom = mNguiCamera.ScreenToWorldPoint(vPineConesPos);

        // Red counts use the same slots as blue but fly toward tween targets 7, 4 and 5 for IDs
        // 30, 34 and 35.
        if (iBaseID == 30)
        {
             if(mRedNums[3] < iNum)
            {
                GameObject obj = NGUITools.AddChild(this.gameObject, mPrefabPineCones);
                if (null != obj)
                {
                    obj.transform.position = vFrom;
                    PineConesAnimationScript pineConAnimScript = obj.GetComponent<PineConesAnimationScript>();
                    if (null != pineConAnimScript)
                        pineConAnimScript.SetDisplay(obj.transform.localPosition, mTweenPositions[7].transform.localPosition, "battle_gem_purple");
                }
            }
            mRedNums[3] = iNum;
            SetProgress();
        }
        else if (iBaseID == 34)
        {
            if (mRedNums[1] < iNum)
            {
                GameObject obj = NGUITools.AddChild(this.gameObject, mPrefabPineCones);
                if (null != obj)
                {
                    obj.transform.position = vFrom;
                    PineConesAnimationScript pineConAnimScript = obj.GetComponent<PineConesAnimationScript>();
                    if (null != pineConAnimScript)
                        pineConAnimScript.SetDisplay(obj.transform.localPosition, mTweenPositions[4].transform.localPosition, "battle_gem_purple");
                }
            }
            mRedNums[1] = iNum;
        }
        else if (iBaseID == 35)
        {
            if (mRedNums[2] < iNum)
            {
                GameObject obj = NGUITools.AddChild(this.gameObject, mPrefabPineCones);
                if (null != obj)
                {
                    obj.transform.position = vFrom;
                    PineConesAnimationScript pineConAnimScript = obj.GetComponent<PineConesAnimationScript>();
                    if (null != pineConAnimScript)
                        pineConAnimScript.SetDisplay(obj.transform.localPosition, mTweenPositions[5].transform.localPosition, "battle_gem_purple");
                }
            }
            mRedNums[2] = iNum;
        }
    }

    public void SetProgress()
    {
        // Above the cap, every progress object is shown; otherwise only the first count objects
        // are shown. Example: a count of 3 with five objects activates indices 0 to 2 and hides 3
        // and 4.
        if (mBlueNums[3] > mMaxNums[3])
        {
            for (int i = 0; i < mBlueFruitProgresses.Length; i++)
            {
                mBlueFruitProgresses[i].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < mBlueFruitProgresses.Length; i++)
            {
                if (i < mBlueNums[3])
                {
                    mBlueFruitProgresses[i].SetActive(true);
                }
                else
                {
                    mBlueFruitProgresses[i].SetActive(false);
                }
            }
        }

        if (mRedNums[3] > mMaxNums[3])
        {
            for (int i = 0; i < mRedFruitProgresses.Length; i++)
            {
                mRedFruitProgresses[i].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < mRedFruitProgresses.Length; i++)
            {
                if (i < mRedNums[3])
                {
                    mRedFruitProgresses[i].SetActive(true);
                }
                else
                {
                    mRedFruitProgresses[i].SetActive(false);
                }
            }
        }
    }
	
	void Update () 
    {
        // The label arrays index into the four-slot count arrays, so each may hold at most four
        // labels.
        for (int i = 0; i < mLabelBlueNums.Length; i++)
        {
            mLabelBlueNums[i].text = mBlueNums[i].ToString();
        }
        for (int i = 0; i < mLabelRedNums.Length; i++)
        {
            mLabelRedNums[i].text = mRedNums[i].ToString();
        }
	}

    /// <summary>
    /// Clears every serialized reference and each array element so the arrays no longer hold the
    /// scene objects.
    /// </summary>
    void OnDestroy()
    {
        for (int i = 0; i < mLabelBlueNums.Length; i++)
        {
            mLabelBlueNums[i] = null;
        }
        mLabelBlueNums = null;

        for (int i = 0; i < mLabelRedNums.Length; i++)
        {
            mLabelRedNums[i] = null;
        }
        mLabelRedNums = null;

        mPrefabPineCones = null;

        for (int i = 0; i < mTweenPositions.Length; i++)
        {
            mTweenPositions[i] = null;
        }
        mTweenPositions = null;

        for (int i = 0; i < mBlueFruitProgresses.Length; i++)
        {
            mBlueFruitProgresses[i] = null;
        }
        mBlueFruitProgresses = null;
        for (int i = 0; i < mRedFruitProgresses.Length; i++)
        {
            mRedFruitProgresses[i] = null;
        }
        mRedFruitProgresses = null;
    }
}
