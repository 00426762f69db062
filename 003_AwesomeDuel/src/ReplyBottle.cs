/// <summary>The panel for answering a mood bottle; closed once the answer is sent.</summary>
public class ReplyBottle : BaseDialogPanel
{
}
