/// <summary>
/// The checkbox of the smithy's page cards and lists; it behaves as UICheckbox_Plus.
/// </summary>
public class UICheckbox_Plus2 : UICheckbox_Plus
{
}
