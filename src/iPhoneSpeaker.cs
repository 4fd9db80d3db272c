/// <summary>
/// ForceToSpeaker has an empty body, so calling it does nothing.
/// </summary>
public class iPhoneSpeaker
{
    public static void ForceToSpeaker()
    {

    }
}
