/*
 * Room panel behaviour; its close event pops the room entry and hides the panel through
 * WildRoomSgl.
 */
using UnityEngine;

public class WildRoomScript : MonoBehaviour
{
    public void Open()
    { 
    }

    public void OnCloseEvent()
    {
        WildRoomSgl.PopHidden();
    }
    void OnDestroy()
    {
    }

    
}
