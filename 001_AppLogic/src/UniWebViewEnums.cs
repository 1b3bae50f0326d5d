/// <summary>
/// Numbers web view orientations and transition edges, with None at 0 and then Top, Left, Bottom
/// and Right at 1 to 4.
/// </summary>
public enum UniWebViewOrientation
{
    Portrait = 0,
    LandScape = 1,
}

public enum UniWebViewTransitionEdge
{
    None = 0,
    Top = 1,
    Left = 2,
    Bottom = 3,
    Right = 4,
}
