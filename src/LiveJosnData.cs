/*
 * Serializable shape for JSON made of titled groups, each holding a list of LiveData items.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LiveGroupData
{
    [SerializeField]
    public string title;
    [SerializeField]
    public List<LiveData> list;
}

[Serializable]
public class LiveJosnData
{
    [SerializeField]
    public List<LiveGroupData> groups;
}
