/*
 * Drives the account-binding popup. It exposes the text of the three input fields, wires the
 * close, back and register buttons through UI_Manager.SetButtonFunction, and shows or hides
 * Pop_Bind with a fade and a scale tween. Pressing submit in the name field moves focus to the
 * password field, and pressing it in the password field moves focus to the repeat-password field.
 */
using UnityEngine;

public class UI_Settings_Update_Bind : MonoBehaviour {
	
	public GameObject			Pop_Bind;
	public UIButtonMessage_Plus Button_Close;
	public UIButtonMessage_Plus Button_Back;
	public UIButtonMessage_Plus Button_Register;
	public UIInput				PlayerName;
	public UIInput				PlayerPassword;
	public UIInput				PlayerReputPassword;
	
	public UITween_AlphaPanel 	Tween_Panel;
	public UITween_Scale		Tween_Scale;

    /// <summary>
    /// The submit handlers are attached once in Awake, so the focus chain from name to password to
    /// repeat works from the first time the popup opens.
    /// </summary>
    void Awake()
    {
        PlayerName.onSubmit.Add(new EventDelegate(NameInputSubmit));
        PlayerPassword.onSubmit.Add(new EventDelegate(PasswordInputSubmit));
    }

    void NameInputSubmit()
    {
        UICamera.selectedObject = PlayerPassword.gameObject;
    }

    void PasswordInputSubmit()
    {
        UICamera.selectedObject = PlayerReputPassword.gameObject;   
    }

	public void Set_Bind_Display()
	{
		Tween_Panel.Play( true, true, 0.08f, 0f, null, null );
		
		Tween_Scale.Play( true, true, 0.12f, 0f, null, null );
		
		Pop_Bind.SetActive( true );
	}
	/// <summary>
	/// The object is not deactivated here. The fade is handed this GameObject and the method name
	/// DisappearBind, and that method turns Pop_Bind off, so the popup stays active until the
	/// callback runs.
	/// </summary>
	public void Set_Bind_Disappear()
	{
		Tween_Panel.Play( false, false, 0.08f, 0f, gameObject, "DisappearBind" );
		
		Tween_Scale.Play( false, false, 0.08f, 0f, null, null );
	}
	public void DisappearBind()
	{
		Pop_Bind.SetActive( false );
	}
	
	
	public void Set_Bind_Button_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction( Button_Close, fun_target, fun_name, fun_par );
	}
	public void Set_Bind_Button_Back(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction( Button_Back, fun_target, fun_name, fun_par );
	}
    public void Set_Bind_Button_Register(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction( Button_Register, fun_target, fun_name, fun_par );
	}
	
    public string Get_Bind_Player_name()
    {
        return PlayerName.value;
    }
    public string Get_Bind_Player_Password()
    {
		return PlayerPassword.value;
	}
	public string Get_Bind_Player_ReputPassword()
	{
		return PlayerReputPassword.value;
	}
	
	public void Set_Bind_Player_name(string name)
	{		
		PlayerName.value = name;
	}
	public void Set_Bind_Player_Password(string password)
	{		
		PlayerPassword.value = password;
	}
	public void Set_Bind_Player_ReputPassword(string password)
	{		
		PlayerReputPassword.value = password;
	}
}
