// Stand-in for NGUI 3.x: UISlider, a progress bar the player sets (state and events as UIProgressBar).
public class UISlider : UIProgressBar
{
}
