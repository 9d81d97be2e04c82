/// <summary>
/// The grid of the settings screen's hero list; it lays out its children as UIGrid.
/// </summary>
public class UIGrid_Self_adaption : UIGrid
{
}
