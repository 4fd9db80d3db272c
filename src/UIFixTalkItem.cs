/*
 * Unity component whose only content is a public talk-type value, editable in the Inspector.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using GSProto;

public class UIFixTalkItem : MonoBehaviour
{
    public enTalkType mType;
}
