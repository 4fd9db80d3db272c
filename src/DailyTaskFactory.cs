/*
 * Loads the daily task, vitality reward and sign-in tables through GameRes and answers lookups on
 * them. Initlize must run before any getter. Task rows go into a dictionary keyed by mID, while
 * the other two tables are kept as the lists GameRes returns and are searched linearly.
 */
using UnityEngine;
using System.Collections.Generic;
using FenbeNex;

/// <summary>
/// 每日任务表工厂
/// </summary>
public class DailyTaskFactory : LMMonoSignleton<DailyTaskFactory>
{
    private Dictionary<int, DayTaskItem> mDailyTaskItemDic = new Dictionary<int, DayTaskItem>();
    private List<VitalityRewardItem> mVitalityRewardList = new List<VitalityRewardItem>();
    private List<SignInItem> mSignInItemList = new List<SignInItem>();
	public DailyTaskFactory()
    {
       
    }

    public void Initlize()
    {
        LMMonoSignleton<GameRes>.GetInstance().LoadData<DayTask, DayTaskItem>("DayTask", false, true);
        List<DayTaskItem> lst = LMMonoSignleton<GameRes>.GetInstance().GetData<DayTaskItem>();
        if (lst != null)
        {
            for (int i = 0; i < lst.Count; ++i)
            {
                // A later row with the same mID replaces the earlier one.
                mDailyTaskItemDic[lst[i].mID] = lst[i];
            }
        }
        //活跃度领取配置表
        LMMonoSignleton<GameRes>.GetInstance().LoadData<VitalityReward, VitalityRewardItem>("VitalityReward", false, true);
        mVitalityRewardList = LMMonoSignleton<GameRes>.GetInstance().GetData<VitalityRewardItem>();
        //签到表
        LMMonoSignleton<GameRes>.GetInstance().LoadData<SignIn, SignInItem>("SignIn", false, true);
        mSignInItemList = LMMonoSignleton<GameRes>.GetInstance().GetData<SignInItem>();
    }

   public DayTaskItem GetDayTaskItem(int id)
   {
       DayTaskItem temp = null;
       // Returns null for an unknown id.
       if (mDailyTaskItemDic.ContainsKey(id))
       {
           mDailyTaskItemDic.TryGetValue(id, out temp);
       }
       return temp;
   }
   public VitalityRewardItem GetVitalityRewardItem(int id)
   {
       // Linear scan: the first row with a matching mID wins, and null means no match.
       for (int i = 0; i < mVitalityRewardList.Count; ++i)
       {
           if (mVitalityRewardList[i].mID == id)
           {
               return mVitalityRewardList[i];
           }
       }
       return null;
   }

   public List<VitalityRewardItem> GetVitalityRewardIDList()
   {
       // Returns the stored list itself, so changes made by the caller show up in later lookups.
       return mVitalityRewardList;
   }

   public bool ExistTaskID(int TaskID)
   {
       // Walks every key, which gives the same answer as ContainsKey(TaskID).
       Dictionary<int, DayTaskItem>.Enumerator Item = mDailyTaskItemDic.GetEnumerator();
       while (Item.MoveNext())
       {
           if (Item.Current.Key == TaskID)
           {
               return true;
           }
       }
       return false;
   }
   //获取每月签到列表
   public List<SignInItem> GetSignInItemByMonth(int month)
   {
       // Builds a new list on each call, in table order; it is empty when no row has that month.
       List<SignInItem> monthSignInItemList = new List<SignInItem>();
       for (int i = 0; i < mSignInItemList.Count; ++i)
       {
           if (mSignInItemList[i].mMonth == month)
           {
               monthSignInItemList.Add(mSignInItemList[i]);
           }
       }
       return monthSignInItemList;
   }
}
