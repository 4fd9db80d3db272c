/// <summary>
/// Callback shape that takes an int event id and an untyped args object, which receivers must cast.
/// </summary>
public delegate void EventNotify(int iEventID, object args);
