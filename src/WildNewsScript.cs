/*
 * Panel behaviour on the news prefab; WildNewsSgl calls Open on it each time the news panel is
 * opened.
 */
using UnityEngine;
using GSProto;

public class WildNewsScript : MonoBehaviour
{
    #region  变量
    #endregion

    void Start () {

    }
    void Update () {

    }

    public void Open()
    { 
    }
}
