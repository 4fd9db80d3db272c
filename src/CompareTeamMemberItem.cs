/*
 * Orders team members by iTotalContribution from highest to lowest, puts null entries before any
 * non-null member, and treats equal contributions as 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class CompareTeamMemberItem : IComparer<GSProto.TeamMember>
{
	public int Compare(GSProto.TeamMember x, GSProto.TeamMember y)
	{
		if (x == null)
		{
			if (y == null)
			{
				return 0;
			}
			return -1;
		}
		else
		{
			if (y == null)
			{
				return 1;
			}
			if (x.iTotalContribution > y.iTotalContribution)
			{
				return -1;
			}
			if (x.iTotalContribution < y.iTotalContribution)
			{
				return 1;
			}
			return 0;
		}
	}
}
