/*
 * Keeps the game's current language and the resources derived from it, as a lazily created
 * singleton. The constructor reads the language table (available IDs and default), restores the
 * saved choice or detects it from the system language, and validates it, falling back to the
 * default. The language code then gives an atlas suffix, and the font path gives a font name. Font
 * and localized atlases are loaded on first request and dropped when the language changes. A
 * switch through SetLanguage or Reset also resets the registered text readers, notifies the UI and
 * unloads unused assets.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using inch.dramevo;
using inch.mobile.utils;
/// <summary>
/// 處理與切換語言、字型與UI動態圖集相關的工作。
/// </summary>
public class LocalizationManager
{
	#region Constants and Enumeration
	/// <summary>
	/// 支援的語言。
	/// </summary>
	public enum LanguageTypeEnum
	{
		/// <summary>
		/// Values start at 1 so that 0, the default PlayerPrefs.GetInt returns, can mean no saved
		/// language.
		/// </summary>
		English = 1,
		SimplifiedChinese = 2,
		TraditionalChinese = 3,
	}
	
	/// <summary>
	/// 圖集加上此路徑後才是正確名稱。
	/// </summary>
	private const string LocAtlasPath = "UI_Res/HD_Calligraphy/";
	
	/// <summary>
	/// 存取語言偏好設定之值所使用的鍵值。
	/// </summary>
	private const string LanguageKey = "Language";
	#endregion
	
	
	#region Methods
	/// <summary>
	/// 取得已初始化的唯一實體。
	/// </summary>
	public static LocalizationManager Instance
	{
		get
		{
			// Created on first access; the constructor reads the language table and PlayerPrefs,
			// so the first access must come after those data are readable.
			if (msThis == null)
			{
				msThis = new LocalizationManager();
			}
			return msThis;
		}
	}
	
	
	/// <summary>
	/// 註冊文字訊息的讀取實體。
	/// </summary>
	public void RegistTextInfoReader(IDatReader reader)
	{
		// List.Add accepts the same reader twice, and Remove takes out only one occurrence.
		if (reader != null && mTextInfoReaders != null)
		{
			mTextInfoReaders.Add(reader);
		}
	}
	
	/// <summary>
	/// 解除文字訊息的讀取實體登記。
	/// </summary>
	public void UnregistTextInfoReader(IDatReader reader)
	{
		if (reader != null && mTextInfoReaders != null)
		{
			mTextInfoReaders.Remove(reader);
		}
	}
	#endregion
	
	
	#region Properties
	/// <summary>
	/// 目前語言。
	/// </summary>
	public int CurrentLanguage
	{
		get { return mCurrentLang; }
	}
	
	/// <summary>
	/// 可用的語言。
	/// </summary>
	public List<int> AvailableLanguages
	{
		get { return mAvailableLangs; }
	}
	
	/// <summary>
	/// 語言代碼。
	/// </summary>
	public string CurrentLanguageCode
	{
		get { return mCurrentLangCode; }
	}
	
	/// <summary>
	/// 字型圖集名稱後綴。
	/// </summary>
	public string CurrentAtlasPostfix
	{
		get { return mCurrentPostfix; }
	}
	
	/// <summary>
	/// 字形名稱。
	/// </summary>
	public string CurrentFontName
	{
		get { return mCurrentFontName; }
	}
	
	/// <summary>
	/// 字型物件。
	/// </summary>
	public Font CurrentFont
	{
		get
		{
			// Loaded on first access after each language change, since the setters null the cached
			// font.
			if (mCurrentFont == null)
			{
				mCurrentFont = ResourceLoader.getInstance().Load(mCurrentFontPath, ResourceLoader.ResType.font) as Font;
			}
			return mCurrentFont;
		}
	}
	#endregion
	
	#region 初始化與載入設定
	/// <summary>
	/// 建構函式，初始化內部的變數。
	/// </summary>
	private LocalizationManager()
	{
		// One cache slot per prefix in smAtlasToLocalize, matching the indexes IsAtlasToLocalize
		// returns.
		mCurrentAtlas = new UIAtlas[smAtlasToLocalize.Length];
		mTextInfoReaders = new List<IDatReader>();
		mAvailableLangs = new List<int>();
		LoadConfig();
		// 0 means no language was saved, which triggers detection below.
		mCurrentLang = PlayerPrefs.GetInt(LanguageKey, 0);
		if (mCurrentLang == 0)
		{
			// 找不到設定語言
			string lang = FCUtils.Instance.GetSystemLang();
			// The comparison ignores case: zh-cn maps to Simplified Chinese; zh-tw, zh-hk, zh-mo
			// and zh-sg map to Traditional; anything else maps to English.
			if (string.Compare(lang, "zh-cn", true) == 0)
			{
				mCurrentLang = (int)LanguageTypeEnum.SimplifiedChinese;
			}
			else if (string.Compare(lang, "zh-tw", true) == 0 || string.Compare(lang, "zh-hk", true) == 0
			         || string.Compare(lang, "zh-mo", true) == 0 || string.Compare(lang, "zh-sg", true) == 0)
			{
				mCurrentLang = (int)LanguageTypeEnum.TraditionalChinese;
			}
			else
			{
				mCurrentLang = (int)LanguageTypeEnum.English;
			}
			// Saved at once, so later launches skip detection; the stored value is still checked
			// against the table next.
			PlayerPrefs.SetInt(LanguageKey, mCurrentLang);
		}
		CheckCurrentLanguageAvailablity(false);
	}
	
	/// <summary>
	/// 圖集名稱。
	/// </summary>
	private static string[] smAtlasToLocalize = new string[]
	{
		"HD_Cal_",
		"HD_Cal_Shop_",
	};
	
	/// <summary>
	/// 是否為要在地化的圖集，是則傳回索引值，否則傳回 -1。
	/// </summary>
	public static int IsAtlasToLocalize(string atlasName)
	{
		// Among the prefixes the name starts with, the one with the highest score wins. Because a
		// matching prefix scores its own length, the longest prefix wins. For example,
		// "HD_Cal_Shop_Btn" matches "HD_Cal_" (7) and "HD_Cal_Shop_" (12), so it gives 1;
		// "HD_Cal_Btn" gives 0; null or no match gives -1. Equal scores go to the later index
		// because of <=.
		int index = -1;
		if (atlasName != null)
		{
			int curScore = 0;
			for (int i = 0; i < smAtlasToLocalize.Length; i++)
			{
				if (atlasName.StartsWith(smAtlasToLocalize[i]))
				{
					int score = CompareAtlasName(atlasName, smAtlasToLocalize[i]);
					if (score != 0 && curScore <= score)
					{
						index = i;
						curScore = score;
					}
				}
			}
		}
		return index;
	}
	
	/// <summary>
	/// 設定用於比較圖集名稱相似度的評分函式。
	/// </summary>
	private static int CompareAtlasName(string a, string b)
	{
		// Counts characters that are equal at the same position up to the shorter length; it does
		// not stop at the first difference. For example, "abc" and "axc" score 2.
		int result = 0;
		int iter = Mathf.Min(a.Length, b.Length);
		for (int i = 0; i < iter; ++i)
		{
			if (a[i].Equals(b[i]))
			{
				result++;
			}
		}
		return result;
	}
	
	/// <summary>
	/// 單例物件。
	/// </summary>
	private static LocalizationManager msThis;
	
	/// <summary>
	/// 已登記的文字訊息讀取實體。
	/// </summary>
	private List<IDatReader> mTextInfoReaders;
	
	/// <summary>
	/// 所有可用的語言列表。
	/// </summary>
	private List<int> mAvailableLangs;
	
	/// <summary>
	/// 預設語言。
	/// </summary>
	private int mDefaultLang;
	
	/// <summary>
	/// 目前的語言。
	/// </summary>
	private int mCurrentLang;
	
	/// <summary>
	/// 在地化圖集。
	/// </summary>
	private UIAtlas[] mCurrentAtlas;
	
	/// <summary>
	/// 目前語言的代碼。
	/// </summary>
	private string mCurrentLangCode;
	
	/// <summary>
	/// 目前圖集與字型的後綴。
	/// </summary>
	private string mCurrentPostfix;
	
	/// <summary>
	/// 目前的字型路徑與名稱。
	/// </summary>
	private string mCurrentFontPath;
	private string mCurrentFontName;
	private Font mCurrentFont;

	/// <summary>
	/// 檢查目前所設定的語言是否可用。
	/// </summary>
	private void CheckCurrentLanguageAvailablity(bool reset)
	{
		LanguageInfo_Reader reader = DataReaderClassEx<LanguageInfo, LanguageInfo_Reader>.getInstance();
		inch.dramevo.LanguageInfo info = reader.getInfo(mCurrentLang);
		// A language missing from the table or marked unavailable is replaced by the default, and
		// the default is saved to PlayerPrefs.
		if (info == null || info.isAvailable.GetValue() == 0)
		{
			// 不存在或不可用的語言
			PlayerPrefs.SetInt(LanguageKey, mDefaultLang);
			mCurrentLang = mDefaultLang;
			inch.dramevo.LanguageInfo def = reader.getInfo(mDefaultLang);
			mCurrentLangCode = def.code.GetValue();
			mCurrentFontPath = def.fontPath.GetValue();
		}
		else
		{
			// 目前語言可用，取得其對應的語言代碼
			mCurrentLangCode = info.code.GetValue();
			mCurrentFontPath = info.fontPath.GetValue();
		}
		// Hyphens become underscores for resource names. For example, "zh-tw" becomes "zh_tw".
		mCurrentPostfix = mCurrentLangCode.Replace("-", "_");
		mCurrentFontName = GetFontNameFromPath();
		UnloadCurrentFont();
		UnloadCurrentAtlas();

		if (reset)
		{
			// 因為語言是正確的，所以才重設，要不然只要讀取一個錯的語言設定，
			// 弄不好就會搞成無限迴圈。
			ResetTextInfoReaders();
			UI_Root_Manager.OnLanguageChanged(mCurrentFontName);
			Resources.UnloadUnusedAssets();
		}
	}
	
	/// <summary>
	/// 清除登記的字典內容。
	/// </summary>
	private void ResetTextInfoReaders()
	{
		// Every registered reader is reset and the list emptied, so readers must register again to
		// be reset on the next change.
		foreach (IDatReader reader in mTextInfoReaders)
		{
			reader.Reset();
		}
		mTextInfoReaders.Clear();
	}

	/// <summary>
	/// 讀取語言設定檔。
	/// </summary>
	private void LoadConfig()
	{
		int def = 0;
		mAvailableLangs.Clear();
		LanguageInfo_Reader reader = DataReaderClassEx<LanguageInfo, LanguageInfo_Reader>.getInstance();
		// If several entries are flagged default, the last one enumerated wins; if none is,
		// mDefaultLang stays 0.
		foreach (object lang in reader.getData().Values)
		{
			inch.dramevo.LanguageInfo info = lang as inch.dramevo.LanguageInfo;
			int id = info.id.GetValue();
			if (info.isDefault.GetValue() != 0)
			{
				def = id;
			}
			if (info.isAvailable.GetValue() != 0)
			{
				mAvailableLangs.Add(id);
			}
		}
		mDefaultLang = def;
	}
	
	/// <summary>
	/// 重設語言設定檔並視需要做語言切換。
	/// </summary>
	public void Reset()
	{
		LoadConfig();
		CheckCurrentLanguageAvailablity(true);
	}
	
	/// <summary>
	/// 設定語言為指定的語言。
	/// </summary>
	public void SetLanguage(int lang)
	{
		// Choosing the current language does nothing, and a language not in mAvailableLangs is
		// ignored without any signal. Unlike the validation path, this path also resets
		// BuildingInfoSpot.
		if (mCurrentLang == lang)
		{
			return;
		}
		if (mAvailableLangs.Contains(lang))
		{
			// 可用
			LanguageInfo_Reader reader = DataReaderClassEx<inch.dramevo.LanguageInfo, LanguageInfo_Reader>.getInstance();
			inch.dramevo.LanguageInfo info = reader.getInfo(lang);
			PlayerPrefs.SetInt(LanguageKey, lang);
			mCurrentLang = lang;
			mCurrentLangCode = info.code.GetValue();
			mCurrentFontPath = info.fontPath.GetValue();
			mCurrentPostfix = mCurrentLangCode.Replace("-", "_");
			mCurrentFontName = GetFontNameFromPath();
			UnloadCurrentFont();
			UnloadCurrentAtlas();
			ResetTextInfoReaders();
			UI_Root_Manager.OnLanguageChanged(mCurrentFontName);
			BuildingInfoSpot.ResetOnLanguageChange();
			Resources.UnloadUnusedAssets();
		}
	}
	
	/// <summary>
	/// 自字型資源的取得路徑取出字型的名稱。
	/// </summary>
	private string GetFontNameFromPath()
	{
		string fontName = null;
		if (mCurrentFontPath != null)
		{
			// Takes the text after the last slash. For example, "Fonts/MyFont" gives "MyFont"; a
			// path with no slash, or a null path, gives null.
			int i = mCurrentFontPath.LastIndexOf('/');
			if (i >= 0)
			{
				fontName = mCurrentFontPath.Substring(i + 1);
			}
		}
		return fontName;
	}
	
	/// <summary>
	/// 解除目前的字型資源參考。
	/// </summary>
	private void UnloadCurrentFont()
	{
		if (mCurrentFont != null)
		{
			mCurrentFont = null;
		}
	}
	
	/// <summary>
	/// 解除目前的圖集資源參考。
	/// </summary>
	private void UnloadCurrentAtlas()
	{
		for (int i = 0; i < mCurrentAtlas.Length; i++)
		{
			if (mCurrentAtlas[i] != null)
			{
				mCurrentAtlas[i] = null;
			}
		}
	}
	
	/// <summary>
	/// 取得目前語言的字型與圖集。
	/// </summary>
	public UIAtlas GetCurrentAtlas(int index)
	{
		// index must be a valid slot, such as one returned by IsAtlasToLocalize. The prefab name
		// joins the folder, the prefix and the suffix. For example, slot 1 with suffix "zh_tw"
		// gives "UI_Res/HD_Calligraphy/HD_Cal_Shop_zh_tw".
		if (mCurrentAtlas[index] == null)
		{
			string name = LocAtlasPath + smAtlasToLocalize[index] + mCurrentPostfix;
			GameObject temp = ResourceLoader.getInstance().Load(name, ResourceLoader.ResType.prefab) as GameObject;
			mCurrentAtlas[index] = temp.GetComponent<UIAtlas>();
		}

		return mCurrentAtlas[index];
	}
	#endregion
}
