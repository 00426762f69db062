/// <summary>
/// A goods being tried on in the store: its row in the goods list (-1 when it is not listed) and the
/// quantity chosen for it.
/// </summary>
public class TryGoods
{
    public int iIndex = -1;
    public int iQuantity;
}
