/// <summary>The data of one cell of a CustomGrid; each kind of cell has its own subclass.</summary>
public class CustomData
{
}
