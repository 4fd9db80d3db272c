/*
 * Drives a two-choice toggle whose two objects are shown one at a time. In ShootMode it uses the
 * LocalConstKey.DoubleRocker preference: 0 shows mPanShootObj and 1 shows mFreeShootObj. In
 * SelectEnemy mode it uses the "enSelectedTarget" preference the same way. Start restores the
 * shown object from the saved value, and each Select method saves its value and switches the
 * objects at once.
 */
using UnityEngine;

public class UIChooseShootModBtn : MonoBehaviour
{
    public GameObject mPanShootObj;
    public GameObject mFreeShootObj;

    /// <summary>
    /// Chooses which preference Start reads; the Select methods write their own keys whatever this
    /// value is.
    /// </summary>
    public ChooseBoxType mChooseBox = ChooseBoxType.SelectEnemy;

    void Start()
    {
        if(mChooseBox == ChooseBoxType.ShootMode)
        {
            int index = PlayerPrefs.GetInt(LocalConstKey.DoubleRocker, 0);//默认盘子射击
            // Only 1 shows free shooting; any other stored value, including the default 0, shows
            // the pan object.
            if (index == 1)
            {
                mPanShootObj.SetActive(false);
                mFreeShootObj.SetActive(true);
            }
            else
            {
                mPanShootObj.SetActive(true);
                mFreeShootObj.SetActive(false);
            }
        }
        else if(mChooseBox == ChooseBoxType.SelectEnemy)
        {
            int selectIndex = PlayerPrefs.GetInt("enSelectedTarget", 0);
            
            // Only 0 shows the first object; any other stored value shows the second.
            if(selectIndex == 0)
            {
                mPanShootObj.SetActive(true);
                mFreeShootObj.SetActive(false);
            }
            else
            {
                mPanShootObj.SetActive(false);
                mFreeShootObj.SetActive(true);
            }
        }

    }

    public void SelectPanShoot()
    {
        PlayerPrefs.SetInt(LocalConstKey.DoubleRocker, 0);//默認盤子射擊
        mPanShootObj.SetActive(true);
        mFreeShootObj.SetActive(false);
    }

    public void SelectFreeShoot()
    {
        PlayerPrefs.SetInt(LocalConstKey.DoubleRocker, 1);//默認自由射擊
        mPanShootObj.SetActive(false);
        mFreeShootObj.SetActive(true);

    }

    void OnDestroy()
    {
        mPanShootObj = null;
        mFreeShootObj = null;
    }


    #region 锁定敌人按钮

    /// <summary>
    /// In this mode the same two objects stand for the blood choice (0) and the distance choice
    /// (1).
    /// </summary>
    public void SelectEnemyBlood()
    {
        PlayerPrefs.SetInt("enSelectedTarget", 0);
        mPanShootObj.SetActive(true);
        mFreeShootObj.SetActive(false);
    }

    public void SelectEnemyDistance()
    {
        PlayerPrefs.SetInt("enSelectedTarget", 1);
        mPanShootObj.SetActive(false);
        mFreeShootObj.SetActive(true);

    }

    #endregion
}
