// Stand-in for NGUI 3.x: UIScrollBar, a slider that shows and sets a scroll position (state, events and drag as UISlider).
public class UIScrollBar : UISlider
{
}
