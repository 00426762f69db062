/// <summary>The data of one cell of a CustomGrid; each kind of cell has its own subclass.</summary>
public class CustomData
{
    /// <summary>True while this is the grid's clicked cell; the cell draws its selection from it.</summary>
    public bool isSelected;
}
