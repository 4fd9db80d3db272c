/*
 * Plain data holder for a user's account, zone and profile fields, with a key combining account
 * and zone.
 */
using UnityEngine;

public class UserInfo
{
    public string mAccount;        //账号
    public int mZoneId;
    public string mName;
    public int mAge;
    public int mGender;
    public string mContent;

    //头像、等级称号
    public int mHeadID;

    public string GetKey()
    {
        // Concatenates with no separator: account "ab" in zone 12 gives "ab12", and so does
        // account "ab1" in zone 2.
        return mAccount + mZoneId;
    }

}
