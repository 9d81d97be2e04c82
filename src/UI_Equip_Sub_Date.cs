/// <summary>
/// 裝備列表物件資訊
/// </summary>
public class UI_Equip_Sub_Date
{
	/// <summary>
	/// Stays -1 until an entry number is assigned.
	/// </summary>
	public int index=-1;//編號
	public bool Red;//紅底與藍底的中,藍底false,紅底傳true
	public UI_Struct_Equip Struct;
	public UnityEngine.GameObject Button_Obj;//物件
	public string Button_fun;//對應函數
	/// <summary>
	/// Typed object, so it can hold any argument; it defaults to a boxed 0.
	/// </summary>
	public object Button_par=0;//函數參數
}
