// Stand-in for NGUI 3.x: UIScrollBar, a progress bar that shows and sets a scroll position (state and events as UIProgressBar).
public class UIScrollBar : UIProgressBar
{
}
