/// <summary>
/// Where in its help page a screen opens the help (UI_Help_Manager.SetCam).
/// </summary>
public enum UI_Type_TargetCam
{
	Alliance = -1068,
}
