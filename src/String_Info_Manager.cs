/*
 * Turns a text category and an id into the stored text, through one lazily created instance of
 * this class. getContent picks the table reader for the category in a switch, asks that reader for
 * the entry with the id, and returns the entry's content. When nothing is found, it returns an
 * empty string instead of null.
 */
using inch.dramevo;

/// <summary>
/// Looks up the game's texts: each StringReader_Type_Enum names one String_*_Reader table of the
/// current language, and the index is the text's id in it.
/// </summary>
public class String_Info_Manager
{
	/// <summary>
	/// The one shared instance, created on the first getInstance call and never replaced or cleared
	/// afterwards.
	/// </summary>
	private static String_Info_Manager smThis;

	/// <summary>
	/// Private, so getInstance is the only way to get an instance.
	/// </summary>
	private String_Info_Manager()
	{
	}

	public static String_Info_Manager getInstance()
	{
		if (smThis == null)
		{
			smThis = new String_Info_Manager();
		}
		return smThis;
	}

	/// <summary>
	/// The text with this id, or an empty string when the table has no such text.
	/// </summary>
	public string getContent(StringReader_Type_Enum type, int index)
	{
		// Each case asks its reader's single shared instance for the entry with this id. A type
		// with no case leaves info null.
		TextInfo info = null;
		switch (type)
		{
			case StringReader_Type_Enum.UserInterface:
				info = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(index);
				break;
			case StringReader_Type_Enum.Description:
				info = DataReaderClassEx<TextInfo, String_Desc_Reader>.getInstance().getInfo(index);
				break;
			case StringReader_Type_Enum.LoadingTips:
				info = DataReaderClassEx<TextInfo, String_LoadingTips_Reader>.getInstance().getInfo(index);
				break;
			case StringReader_Type_Enum.Hints:
				info = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(index);
				break;
			case StringReader_Type_Enum.Skill_Text:
				info = DataReaderClassEx<TextInfo, String_SkillText_Reader>.getInstance().getInfo(index);
				break;
			case StringReader_Type_Enum.Buff_Text:
				info = DataReaderClassEx<TextInfo, String_BuffText_Reader>.getInstance().getInfo(index);
				break;
			case StringReader_Type_Enum.Item_Text:
				info = DataReaderClassEx<TextInfo, String_ItemText_Reader>.getInstance().getInfo(index);
				break;
			case StringReader_Type_Enum.Gift_Text:
				info = DataReaderClassEx<TextInfo, String_GiftText_Reader>.getInstance().getInfo(index);
				break;
			case StringReader_Type_Enum.Unit_Text:
				info = DataReaderClassEx<TextInfo, String_UnitText_Reader>.getInstance().getInfo(index);
				break;
			case StringReader_Type_Enum.Building_Text:
				info = DataReaderClassEx<TextInfo, String_BuildingInfo_Reader>.getInstance().getInfo(index);
				break;
			case StringReader_Type_Enum.Quest_Text:
				info = DataReaderClassEx<TextInfo, String_QuestText_Reader>.getInstance().getInfo(index);
				break;
			case StringReader_Type_Enum.Other_Text:
				info = DataReaderClassEx<TextInfo, String_OtherText_Reader>.getInstance().getInfo(index);
				break;
			case StringReader_Type_Enum.Login_Text:
				info = DataReaderClassEx<TextInfo, String_Login_Reader>.getInstance().getInfo(index);
				break;
			case StringReader_Type_Enum.Mall_Text:
				info = DataReaderClassEx<TextInfo, String_Shop_Reader>.getInstance().getInfo(index);
				break;
		}
		// Null here means either the table has no such id or the type has no case. Both give the
		// empty string, so an empty result cannot tell these apart.
		if (info == null)
		{
			return string.Empty;
		}
		// The returned text is the entry's content field, read through GetValue.
		return info.content.GetValue();
	}
}
