/// <summary>One row of the PK award list: rank, points needed and the awards, as shown.</summary>
public class PkAwardItemVo
{
    public string pos;
    public string point;
    public string achieve;
    public string gcoin;
    public string score;
    public string title;
}
