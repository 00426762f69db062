/// <summary>The tour's versus mode: the RPG rules with the tour's panel.</summary>
public class TourModeControl : RPGBaseModeControl
{
    public override string UIName
    {
        get { return UIPath.TourGamePlayPanel; }
    }
}
