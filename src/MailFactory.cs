using System.Collections.Generic;
using FenbeNex;

/// <summary>
/// 邮件数据工厂
/// Mail templates of the Mail table by mail id; a mail from the server names its template.
/// </summary>
public class MailFactory : LMMonoSignleton<MailFactory>
{
    private Dictionary<int, MailItem> mMailItemDic = new Dictionary<int, MailItem>();

    public void Initlize()
    {
        LMMonoSignleton<GameRes>.GetInstance().LoadData<Mail, MailItem>("Mail", false, true);
        List<MailItem> lst = LMMonoSignleton<GameRes>.GetInstance().GetData<MailItem>();
        if (lst != null)
        {
            for (int i = 0; i < lst.Count; ++i)
            {
                mMailItemDic[lst[i].mID] = lst[i];
            }
        }
    }

    public MailItem GetItem(int iID)
    {
        MailItem item = null;
        mMailItemDic.TryGetValue(iID, out item);
        return item;
    }
}
