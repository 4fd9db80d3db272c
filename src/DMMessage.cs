/*
 * Plain data holder for one message: a UUID, a name and content text.
 */
using UnityEngine;

public class DMMessage {
    public string mUUID = null;
    public string mName= null;
    public string mContent= null;
}
