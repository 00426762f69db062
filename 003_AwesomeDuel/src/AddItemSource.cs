/// <summary>
/// Why the server added items or assets to a role (the source of an asset update).
/// </summary>
public enum AddItemSource
{
    AddItemSource_WEDDINGDISPLAY = 1
}
