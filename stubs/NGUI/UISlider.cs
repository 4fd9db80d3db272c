// Part of the stand-in for the NGUI plug-in: UISlider (a progress bar the user can drag).
public class UISlider : UIProgressBar
{
}
