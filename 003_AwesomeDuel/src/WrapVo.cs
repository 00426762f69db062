/// <summary>The data of one row of a WrapContentImpl list; index is its place in the list.</summary>
public class WrapVo
{
    public int index = -1;
}
