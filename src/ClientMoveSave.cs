/// <summary>
/// One local move kept for prediction: the move as it is sent (saveData) and the frame time it was
/// applied with, so it can be replayed when the server corrects the position.
/// </summary>
public struct ClientMoveSave
{
    public float deltaTime;
    public ShotMoveSave saveData;
}
