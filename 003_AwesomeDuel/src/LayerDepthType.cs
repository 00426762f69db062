/// <summary>
/// Depth modes Auto and Fix; Normal aliases Auto, value 0.
/// </summary>
public enum LayerDepthType
{
	Auto,
	Fix,
	Normal = Auto
}
