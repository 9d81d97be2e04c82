/*
 * Drives a row of up to ten building action buttons. SetButtonList_Init creates or reuses pooled
 * objects from ButtonList_Default. SetButtonList_ButtonInfo fills each slot by its 1-based
 * position. SetButtonList_Open lays out the active buttons, centres the row and plays the opening
 * tweens, and SetButtonList_Close reverses them into SetButtonListDisabled. Tip flags and a
 * display filter are kept in dictionaries keyed by the BuildingActBtnName value, so they outlive
 * repopulation and are reapplied each time a slot's info is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_HomeLand_Update_FunctionButton : MonoBehaviour
{
	/// <summary>
	/// Capacity of both pools. SetButtonList_Init accepts only counts below this value, so it lays
	/// out at most nine buttons.
	/// </summary>
	static int ButtonList_Length = 10;
	
	public UITween_Position Tween_Position;
	public UITween_AlphaPanel Tween_Alpha_Title;
	public GameObject Offset;
	
	public UISprite Build_Icon;

	public GameObject ButtonList_Default;
	private GameObject[] ButtonList = new GameObject[ButtonList_Length];
	/// <summary>
	/// Runs parallel to ButtonList: slot i caches the component of ButtonList[i]. A null entry
	/// means the slot was never created, and the per-index setters then do nothing.
	/// </summary>
	private UI_HomeLand_Sub_FunctionButton[] ButtonList_Sub = new UI_HomeLand_Sub_FunctionButton[ButtonList_Length];
	public UIGrid Grid;
	public GameObject Icon_Grounp;
	public UISprite Bak;

    private Dictionary<int, string> ButtonNameData = new Dictionary<int, string>();
    /// <summary>
    /// Holds the last requested tip visibility for each type, so SetButtonList_ButtonInfo can
    /// reapply it when a slot is reassigned.
    /// </summary>
    private Dictionary<int, bool> ButtonTipsDisplayData = new Dictionary<int, bool>();
    /// <summary>
    /// Display filter. Key 0 is the show-all switch, and the other keys are BuildingActBtnName
    /// values. While key 0 is false, SetButtonIsDisplay hides any button whose type is absent here
    /// or set to false.
    /// </summary>
    private Dictionary<int, bool> ButtonList_WhichDisplayData = new Dictionary<int, bool>();
	
    /// <summary>
    /// Scratch target for the TryGetValue out parameters in SetButtonList_ButtonInfo and
    /// SetButtonIsDisplay. Its value matters only right after each lookup.
    /// </summary>
    private bool Boolean = true;
	
    /// <summary>
    /// Hides the panel root and turns show-all on, so every button stays visible until a caller
    /// switches it off. It then builds the type-to-sprite table, in which several keys share a
    /// sprite. Keys 2009 and 2015 map to null, so those types get a null sprite name instead of the
    /// not-found error.
    /// </summary>
    void Awake()
    {
		ButtonList.Initialize();
		ButtonList_Sub.Initialize();
        Offset.SetActive(false);
        ButtonList_WhichDisplayData[0] = true;
        UI_Manager cM = UI_Manager.getInstance();
        ButtonNameData[2001] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45004);
        ButtonNameData[2002] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45001);
        ButtonNameData[2003] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45003);
        ButtonNameData[2004] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45002);
        ButtonNameData[2025] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45001);
        ButtonNameData[2005] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45011);
        ButtonNameData[2006] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45010);
        ButtonNameData[2007] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45010);
        ButtonNameData[2008] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45013);
        ButtonNameData[2009] = null;
        ButtonNameData[2023] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45008);
        ButtonNameData[2024] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45009);
        ButtonNameData[2010] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45015);
        ButtonNameData[2011] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45014);
        ButtonNameData[2027] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45014);
        ButtonNameData[2012] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 310);
        ButtonNameData[2013] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45027);
        ButtonNameData[2014] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 308);
        ButtonNameData[2015] = null;
        ButtonNameData[2016] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 308);
        ButtonNameData[2017] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45012);
        ButtonNameData[2018] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45016);
        ButtonNameData[2019] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45012);
        ButtonNameData[2020] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45017);
        ButtonNameData[2026] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45030);
        ButtonNameData[2021] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45003);
        ButtonNameData[2028] = cM.Get_SpriteName(UI_Type_UIReader.Interface, 45039);
    }
    public void SetButtonList_WhichDisplayDataSwitch(bool isAllDisplay)
    {
        ButtonList_WhichDisplayData[0] = isAllDisplay;
    }
    /// <summary>
    /// Sets every known key to false, the show-all key 0 included, so only types re-enabled
    /// afterwards stay visible. The keys are gathered into a list first so that values are not
    /// changed while the dictionary is being enumerated.
    /// </summary>
    public void SetButtonList_WhichDisplayDataReset()
    {
        List<int> data = new List<int>(8);
        foreach (KeyValuePair<int, bool> _d in ButtonList_WhichDisplayData)
        {
            data.Add(_d.Key);
        }
        for (int i = 0, max = data.Count; i < max; ++i)
        {
            ButtonList_WhichDisplayData[data[i]] = false;
        }
    }
    /// <summary>
    /// Only records the permission. No button changes until SetButtonList_ButtonInfo runs for a
    /// slot of this type.
    /// </summary>
    public void SetButtonList_WhichDisplayData(BuildingActBtnName Type)
    {
        ButtonList_WhichDisplayData[(int)Type] = true;
    }
	/// <summary>
	/// Stores the state for later reassignments and applies it at once to every created slot whose
	/// current Name matches.
	/// </summary>
	public void SetButtonList_ButtonTipsDisplay(BuildingActBtnName Name, bool isDisplay)
	{
        ButtonTipsDisplayData[(int)Name] = isDisplay;
		for(int i = 0; i < ButtonList_Length; ++i)
		{
			if(ButtonList_Sub[i] != null)
			{
				if(ButtonList_Sub[i].Name == Name)
				{
					ButtonList_Sub[i].Tips.SetActive(isDisplay);
				}
			}
		}
	}
    /// <summary>
    /// Index is 1-based, so Index 3 addresses slot 2. Showing or hiding the plain New mark also
    /// hides the numbered badge.
    /// </summary>
    public void SetButtonList_ButtonTips_New_Display(int Index, bool isDisplay)
    {
		int _index = Index - 1;
		if(_index < ButtonList_Length)
		{
			if(ButtonList_Sub[_index] != null)
			{
				ButtonList_Sub[_index].Tips_New.SetActive(isDisplay);
                ButtonList_Sub[_index].Tips_New_Num.SetActive(false);
			}
		}
    }
    /// <summary>
    /// A positive Number shows the numbered badge, so 5 shows "5". Zero or a negative count hides
    /// both the badge and the plain New mark.
    /// </summary>
    public void SetButtonList_ButtonTips_NewNumber(int Index, int Number)
    {
        int _index = Index - 1;
        if (_index < ButtonList_Length)
        {
            if (ButtonList_Sub[_index] != null)
            {
                if (Number > 0)
                {
                    ButtonList_Sub[_index].Tips_New.SetActive(false);
                    ButtonList_Sub[_index].Tips_New_Num.SetActive(true);
                    ButtonList_Sub[_index].New_Number.text = Number.ToString();
                }
                else
                {
                    ButtonList_Sub[_index].Tips_New.SetActive(false);
                    ButtonList_Sub[_index].Tips_New_Num.SetActive(false);
                }
            }
        }
    }
    public void SetButtonList_ButtonTips_Attention_Display(int Index, bool isDisplay)
    {
		int _index = Index - 1;
		if(_index < ButtonList_Length)
		{
			if(ButtonList_Sub[_index] != null)
			{
				ButtonList_Sub[_index].Tips_Attention.SetActive(isDisplay);
			}
		}
    }
	/// <summary>
	/// Recolours every UIButton component that SetButtonList_Init cached for the slot.
	/// </summary>
	public void SetButtonList_ButtonIsEnabled(int Index, bool isEnabled)
	{
		int _index = Index - 1;
		if(_index < ButtonList_Length)
		{
			if(ButtonList_Sub[_index] != null)
			{
				int Length = ButtonList_Sub[_index].UIButtonList.Count;
				if(Length > 0)
				{
					for(int i = 0; i < Length; ++i)
					{
						if(ButtonList_Sub[_index].UIButtonList[i] != null)
						{
							if(isEnabled)
							{
								UI_Manager.SetButtonColorState(ButtonList_Sub[_index].UIButtonList[i], UI_Type_ButtonState.Enabled);
							}
							else
							{
								UI_Manager.SetButtonColorState(ButtonList_Sub[_index].UIButtonList[i], UI_Type_ButtonState.Disabled, 1.0f);
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// When count is 10 or more, nothing happens and the previous row stays as it was. Otherwise it
	/// hides all pooled buttons, then for slots 0 to count-1 it creates any missing object under
	/// Grid, resets colours to enabled, clears both New badges and activates the object. Slots from
	/// count upward stay hidden.
	/// </summary>
	public void SetButtonList_Init(int count, int Build_IconID)
	{
		if(count < ButtonList_Length)
		{
			for(int i = 0; i < ButtonList_Length; ++i)
			{
				if(ButtonList[i] != null)
				{
					ButtonList[i].SetActive(false);
				}
			}
			for(int i = 0; i < count; ++i)
			{
				GameObject Temp = ButtonList[i];
				if(Temp == null)
				{
					// Gives each object a two-digit name: for i = 7 the tens digit is 7/10%10 = 0
					// and the ones digit is 7, giving "Button_07".
					Temp = UI_Manager.CreateObject(ButtonList_Default, "Button_" + ((int)(i/10%10)).ToString() + ((int)(i%10)).ToString(), Grid.transform);
					ButtonList[i] = Temp;
					ButtonList_Sub[i] = Temp.GetComponent<UI_HomeLand_Sub_FunctionButton>();
					// Collects the UIButton components once, at creation, so later colour updates
					// go through UIButtonList.
					UIButton[] UIB = Temp.GetComponents<UIButton>();
					foreach(UIButton U in UIB)
					{
						if(U != null)
						{
							ButtonList_Sub[i].UIButtonList.Add(U);
						}
					}
				}
				for(int j = 0, max = ButtonList_Sub[i].UIButtonList.Count; j < max; ++j)
				{
					if(ButtonList_Sub[i].UIButtonList[j] != null)
					{
						UI_Manager.SetButtonColorState(ButtonList_Sub[i].UIButtonList[j], UI_Type_ButtonState.Enabled);
					}
				}
				ButtonList_Sub[i].Tips_New.SetActive(false);
                ButtonList_Sub[i].Tips_New_Num.SetActive(false);
                ButtonList_Sub[i].New_Number.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 92);
				if(i < count)
				{
					Temp.SetActive(true);
				}
			}
			Build_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, Build_IconID, UI_Type_SuffixType.Large);
		}
	}
	/// <summary>
	/// Colours both the cost label and the resource count label, white when enough and red
	/// otherwise, whichever layout the slot currently shows.
	/// </summary>
	public void SetButtonList_CostState(int Index, bool isEnough)
	{
		int _index = Index - 1;
		if(_index < ButtonList_Length)
		{
			if(ButtonList_Sub[_index] != null)
			{
                if (isEnough)
                {
                    ButtonList_Sub[_index].Label_Cost.color = Color.white;
                }
                else
                {
                    ButtonList_Sub[_index].Label_Cost.color = Color.red;
                }
                if (isEnough)
                {
                    ButtonList_Sub[_index].Label_ResCount.color = Color.white;
                }
                else
                {
                    ButtonList_Sub[_index].Label_ResCount.color = Color.red;
                }
			}
		}
	}
    /// <summary>
    /// Sets the name text from the string table, using the type as its ID, and binds the click
    /// message. SpdUp gets the cost layout; every other type gets the default layout with a
    /// resource icon and the type's sprite. The stored tip state and the display filter are applied
    /// last, so changes to them made later take effect only on the next call.
    /// </summary>
    public void SetButtonList_ButtonInfo(int Index, GameObject fun_target, string fun_name, int fun_par, BuildingActBtnName Name, UI_Type_Resources ResType, int ResCount)
	{
		int _index = Index - 1;
		if(_index < ButtonList_Length)
		{
			if(ButtonList_Sub[_index] != null)
			{
				var _subObject = ButtonList_Sub[_index];
				_subObject.Name = Name;
				_subObject.LabelNameContent.Text_ID = (int)Name;
				_subObject.LabelNameContent.Text_Type = StringReader_Type_Enum.UserInterface;
				_subObject.LabelNameContent.Init();
				
				UI_Manager.SetButtonFunction(_subObject.ButtonMessage, fun_target, fun_name, fun_par);
				if(Name == BuildingActBtnName.SpdUp)
				{
					_subObject.Label_Cost.text = ResCount.ToString();
					UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(_subObject.Sprite_CostIcon, ResType, 0);
                    _subObject.type_Cost.SetActive(true);
                    _subObject.type_Default.SetActive(false);
				}
				else
				{
					_subObject.Label_ResCount.text = ResCount.ToString();
					UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(_subObject.Sprite_ResIcon, ResType, 0);
					// A None resource hides both the icon and the count.
					if(ResType == UI_Type_Resources.None)
					{
						_subObject.Sprite_ResIcon.gameObject.SetActive(false);
						_subObject.Label_ResCount.gameObject.SetActive(false);
					}
					else
					{
						_subObject.Sprite_ResIcon.gameObject.SetActive(true);
						_subObject.Label_ResCount.gameObject.SetActive(true);
					}
					
					string data = null;
					if(ButtonNameData.TryGetValue((int)Name, out data))
					{
						_subObject.Sprite_Button.spriteName = data;
					}
					else
					{
						Debug.LogError("Can not find ButtonSprite!");
					}
                    _subObject.type_Default.SetActive(true);
                    _subObject.type_Cost.SetActive(false);
				}
				
                // Hides the tip when its type has no recorded state, so a tip left from the slot's
                // previous type does not carry over.
                if(ButtonTipsDisplayData.TryGetValue((int)Name, out Boolean))
                {
					if(_subObject.Name == Name)
					{
	                    _subObject.Tips.SetActive(Boolean);
					}
				}
                else
                {
                    _subObject.Tips.SetActive(false);	
                }
				// Runs last because it may deactivate the whole button, and SetButtonList_Open
				// then leaves it out of its count.
				SetButtonIsDisplay(_index, Name);
			}
		}
	}
	/// <summary>
	/// Hides the slot only when key 0 exists and is false, and the type is missing from the filter
	/// or set to false. It never reactivates a button; that happens only in SetButtonList_Init.
	/// </summary>
	private void SetButtonIsDisplay(int Index, BuildingActBtnName Type)
	{
        if(ButtonList_WhichDisplayData.TryGetValue(0, out Boolean))
        {
            if(!Boolean)
            {
                if(ButtonList_WhichDisplayData.TryGetValue((int)Type, out Boolean))
                {
                    if(!Boolean)
                    {
                        ButtonList[Index].SetActive(false);
                    }
                }
                else
                {
                    ButtonList[Index].SetActive(false);
                }
            }
        }
	}
	/// <summary>
	/// Centres the row on the number of active buttons. With cellWidth 100 and 3 active buttons,
	/// the grid moves to x = 48 - 50*2 = -52, the icon group moves to -98 - 100 = -198, and the
	/// background widens to 214 + 200 = 414.
	/// </summary>
	public void SetButtonList_Open()
	{
		int Length = 0;
		for(int i = 0, max = ButtonList.Length; i < max; ++i)
		{
			if(ButtonList[i] != null)
			{
				if(ButtonList[i].activeSelf)
				{
					++Length;
				}
			}
		}
		Grid.transform.localPosition = new Vector3(48.0f - ((Grid.cellWidth/2.0f) *(Length -1)), Grid.transform.localPosition.y, Grid.transform.localPosition.z);
		UI_Manager.SetGameObjectListSort(ButtonList, UI_Type_Direction.Horizontal, 0.0f, Grid.cellWidth);
		Icon_Grounp.transform.localPosition = new Vector3(-98.0f - ((Grid.cellWidth/2.0f) *(Length -1)), Icon_Grounp.transform.localPosition.y, Icon_Grounp.transform.localPosition.z);
		
		Bak.width = 214 + (int)(Grid.cellWidth * (Length - 1));
		
		Tween_Position.Play(true, false, null, null);
		Tween_Alpha_Title.Play(true, true, 0.25f);
		
		Offset.SetActive(true);
	}
	public void SetButtonList_Close()
	{
		// Passes this object and the SetButtonListDisabled name to the position tween, so hiding
		// follows the closing animation.
		Tween_Position.Play(false, false, gameObject, "SetButtonListDisabled");
		Tween_Alpha_Title.Play(false, false, 0.12f);
	}
	/// <summary>
	/// Hides everything but destroys nothing, so the objects remain pooled for the next
	/// SetButtonList_Init.
	/// </summary>
	public void SetButtonListDisabled()
	{
		Offset.SetActive(false);
		
		for(int i = 0; i < ButtonList_Length; ++i)
		{
			if(ButtonList[i] != null)
			{
				ButtonList[i].SetActive(false);
			}
		}
	}	
}
