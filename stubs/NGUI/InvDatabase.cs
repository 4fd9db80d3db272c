// Part of the stand-in for the NGUI plug-in: InvDatabase (the item templates of the inventory example).
using System.Collections.Generic;
using UnityEngine;

public class InvDatabase : MonoBehaviour
{
	static readonly List<InvDatabase> mList = new List<InvDatabase>();

	public int databaseID = 0;
	public List<InvBaseItem> items = new List<InvBaseItem>();

	public static InvDatabase[] list { get { return mList.ToArray(); } }

	void OnEnable() { mList.Add(this); }

	void OnDisable() { mList.Remove(this); }

	// An item ID holds the database ID in its upper 16 bits and the item's id16 in the lower ones.
	public static InvBaseItem FindByID(int id32)
	{
		int dbID = id32 >> 16;
		int id16 = id32 & 0xFFFF;
		foreach (InvDatabase db in mList)
		{
			if (db.databaseID != dbID) continue;
			foreach (InvBaseItem item in db.items)
				if (item.id16 == id16) return item;
		}
		return null;
	}
}
