/// <summary>
/// Badge ids of activity pages. A page's badge is its key's type plus its big type * 100, so a page
/// under ActBigtype.EActivity counts from PointTypeKey.activity0 (300).
/// </summary>
public enum RedpointActNodeType
{
    RedpointAct_TigerMachineGet = (int)PointTypeKey.activity0 + (int)ActEnum.TigerMachine,
}
