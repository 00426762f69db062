/// <summary>The layers the UI puts its objects on.</summary>
public static class UILayer
{
    /// <summary>The layer of 3D models shown in the UI.</summary>
    public const int ModelLayer = 8;
}
