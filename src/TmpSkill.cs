/*
 * Plain mutable record of three public integers with no behaviour; each defaults to zero.
 */
using UnityEngine;

   public class TmpSkill
   {
                public int iHandelID;         //触发ID
                public int iIndex;             //顺序
                public int iId;                 //技能ID
   }
