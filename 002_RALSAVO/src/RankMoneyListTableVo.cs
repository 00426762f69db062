using System.Collections.Generic;

/// <summary>
/// One prize band of the money ranking: ranks StartPos..EndPos get PrizeList, LowestValue is the
/// text of the least spending that reaches the band.
/// </summary>
public class RankMoneyListTableVo
{
    public int StartPos;
    public int EndPos;
    public string LowestValue;
    public List<RALSAVO.ItemBase> PrizeList;
}
