/// <summary>
/// Web view orientation (Portrait 0, LandScape 1) and transition edges, None first.
/// </summary>
public enum UniWebViewOrientation
{
    Portrait,
    LandScape
}

public enum UniWebViewTransitionEdge
{
    None,
    Top,
    Left,
    Bottom,
    Right
}
