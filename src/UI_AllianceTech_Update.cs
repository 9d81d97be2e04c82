/*
 * Builds the alliance tech grid and the detail panel for the selected tech. Awake clones TechObj
 * once per CharacterScienceType value and fills each entry's icon and strings from the reader row
 * with the same index. Callers then update each entry by index. SetTechList sets its lock and
 * level state, and SetTechButton and SetSelectState both act on the Btn.enabled flag that
 * SetTechList leaves behind. One of the two SetSelectTechInfo overloads then fills the detail
 * panel, either with the upgrade layout or the max layout. Every index-taking method needs Awake
 * to have run first, because mSubList is null before then.
 */
using UnityEngine;
using inch.dramevo;

public class UI_AllianceTech_Update : MonoBehaviour {
	public UIButtonMessage_Plus ButtonClose;
	public UILabel LabelResCount;
	public UILabel LabelResCost;
	public UISprite TechIcon;
	public UILabel TechName;
	public UILabel LabelAttribute;
	public UILabel LabelLv1;
	public UILabel LabelLv2;
	public UILabel LabelAttr1;
	public UILabel LabelAttr2;
	public UIButtonMessage_Plus ButtonRes;
	public UILabel LabelUnlock;
	public UIButton UIButtonRes;
	public UIButtonMessage_Plus ButtonHelp;
	
	public UILabel LabelTitle;
	
	/// <summary>
	/// One entry per science type, in enum order; every index parameter below indexes this array
	/// and must be less than its length.
	/// </summary>
	private UI_AllianceTech_Sub[] mSubList;
	
	
	public GameObject TechObj;
	public UIGrid TechGrid;
	
	public GameObject MaxIconObj;
	public GameObject LvUpLevelObj;
	public GameObject LvUpAttributeObj;
	public UILabel LabelLvMax;
	public UILabel LabelContributeMax;
	
	private void Awake()
	{
		// 計算help按鈕的位置
		
		Vector3 pLabelPos = LabelTitle.transform.parent.localPosition;
		
		// Places the help button at the title's position plus half its width and height, shifted
		// by the title parent's offset. Integer division rounds odd sizes down, so a width of 201
		// adds 100.
		ButtonHelp.gameObject.transform.localPosition = new Vector3(
			LabelTitle.transform.localPosition.x + LabelTitle.width / 2 + pLabelPos.x,
			LabelTitle.transform.localPosition.y + LabelTitle.height / 2 + pLabelPos.y,
			LabelTitle.transform.localPosition.z + pLabelPos.z
		);
		
		
		
		
		// The handler is passed as the string "ShowHelpUI", which matches the private method
		// below; the two names must be kept in step.
		UI_Manager.SetButtonFunction(ButtonHelp, gameObject, "ShowHelpUI", 0);
		
		// The enum's value count fixes how many entries exist, and i serves both as the clone name
		// suffix and as the reader row id.
		int length = System.Enum.GetValues(typeof(inch.dramevo.CharacterScienceType)).Length;
		mSubList = new UI_AllianceTech_Sub[length];
		
		
		AllianceScienceBuildInfoC_Reader pReader = DataReaderClassEx<inch.dramevo.AllianceScienceBuildInfoC, AllianceScienceBuildInfoC_Reader>.getInstance();
		
		for(int i=0; i<length; i++)
		{

			GameObject pObj = UI_Manager.CreateObject(TechObj, "Tech_"+i.ToString(), TechGrid.transform);
			pObj.SetActive(true);
			mSubList[i] = pObj.GetComponent<UI_AllianceTech_Sub >();
			
			// Assumes the reader has a row for every index from 0 to length-1.
			inch.dramevo.AllianceScienceBuildInfoC pInf = pReader.getInfo(i);
			int iconID = pInf.IconID.GetValue();
			mSubList[i].TechIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, iconID);
			
			int nameID = pInf.NameID.GetValue();
			mSubList[i].TechName = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.Building_Text, nameID);
			
			int attrNameID = pInf.AttributeNameID.GetValue();
			mSubList[i].AttributeName = UI_Manager.getInstance().Get_String( StringReader_Type_Enum.Building_Text, attrNameID);			
		}
		
		// Called once after all clones exist, so the grid lays them out together.
		TechGrid.Reposition();
	}
	
	
    void ShowHelpUI()
    {
        GameObject UI_Helper = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(UI_Helper);
        UI_Help_Manager.LoadHelp(UI_Helper, UI_Type_Help.AllianceTech);
    }

	
	public void SetButtonClose(GameObject funcTarget,string funcName,object funcPara)
	{
		UI_Manager.SetButtonFunction(ButtonClose, funcTarget, funcName, funcPara);
	}
	
	public void SetResCount(int count)
	{
		LabelResCount.text = count.ToString();
	}
	
	public void SetTechList(int index, bool unlock, int lv, int unlockLv)
	{
		// A level of 0 is the only case where unlock drives the button, its scale tween, the level
		// label and the lock overlay. Once the level is above 0, only the overlay is hidden, and
		// the button keeps whatever state it had.
		if(lv==0)
		{
			
			mSubList[index].Btn.enabled = unlock;
			mSubList[index].BtnScale.enabled = unlock;
			mSubList[index].Lv.gameObject.SetActive(unlock);
			mSubList[index].LockObj.gameObject.SetActive(!unlock);
		}		
		else
		{
			 mSubList[index].LockObj.gameObject.SetActive(false);
		}
		
		// Unlocked icons keep full colour; locked ones lose the red channel.
		if(unlock)
			mSubList[index].TechIcon.color = new Color(1, 1, 1);
		else
			mSubList[index].TechIcon.color = new Color(0, 1, 1);
		
		mSubList[index].UnlockLv.text = "Lv."+unlockLv.ToString();
		mSubList[index].Lv.text = "Lv."+lv.ToString();
	}
	
	public void SetTechButton(int index, GameObject funcTarget,string funcName,object funcPara)
	{
		// No handler is attached to a disabled button, so SetTechList must run for this index
		// first.
		if(mSubList[index].Btn.enabled)
		{
			UI_Manager.SetButtonFunction(mSubList[index].Btn, funcTarget, funcName, funcPara);
		}
	}
	
	public void SetSelectState(int index)
	{
		// Selecting a disabled entry shows no frame at all, because the loop also clears every
		// other entry.
		if(mSubList[index].Btn.enabled)
			mSubList[index].SelectFrameObj.SetActive(true);
		else
			 mSubList[index].SelectFrameObj.SetActive(false);
		
		for(int i=0 ; i<mSubList.Length ; ++i)
		{
			if(i==index) continue;
			
			mSubList[i].SelectFrameObj.SetActive(false);
		}		
	}	
	
	public void SetSelectTechInfo(int index, int lv1, int lv2, int attribute1, int attribute2, int cost,bool enough, bool unlock, int unlockLv)
	{	
		TechName.text = mSubList[index].TechName;
 		LabelAttribute.text = mSubList[index].AttributeName;		
		
		ButtonRes.gameObject.SetActive(true);
		LabelResCost.text = cost.ToString();
		
		// The unlock notice only appears once the tech has a level and is not unlocked; it is
		// built from string 2108 formatted with unlockLv.
		if(lv1>0)
		{
			LabelUnlock.gameObject.SetActive(!unlock);
			
			string text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Building_Text, 2108);
			LabelUnlock.text = string.Format(text , unlockLv );
		}
		else
		{
    		LabelUnlock.gameObject.SetActive(false);			
		}
		// Cost text is white when enough is true and red otherwise.
		if(enough)
			LabelResCost.color = new Color(1, 1, 1);
		else
			LabelResCost.color = new Color(1, 0, 0);
		
		TechIcon.spriteName = mSubList[index].TechIcon.spriteName;
		
		// Switches to the upgrade layout by showing the level-up rows and hiding the max-level
		// widgets that the other overload turns on.
		MaxIconObj.SetActive(false);
		LvUpLevelObj.SetActive(true);
		LvUpAttributeObj.SetActive(true);
		LabelLvMax.gameObject.SetActive(false);
		LabelContributeMax.gameObject.SetActive(false);
		
		
		LabelLv1.text = lv1.ToString();
		LabelLv2.text = lv2.ToString();
		LabelAttr1.text = attribute1.ToString();
		LabelAttr2.text = attribute2.ToString();
	}
	
	/// <summary>
	/// Max layout: it hides the resource button and the level-up rows, and shows the single level
	/// and attribute values instead.
	/// </summary>
	public void SetSelectTechInfo(int index, int lv, int attribute)
	{
		LabelAttribute.text = mSubList[index].AttributeName;
		TechName.text = mSubList[index].TechName;
		
		ButtonRes.gameObject.SetActive(false);
		
		TechIcon.spriteName = mSubList[index].TechIcon.spriteName;
		
		MaxIconObj.SetActive(true);
		LvUpLevelObj.SetActive(false);
		LvUpAttributeObj.SetActive(false);
		LabelLvMax.gameObject.SetActive(true);
		LabelContributeMax.gameObject.SetActive(true);
		
		
		LabelLvMax.text = lv.ToString();
		LabelContributeMax.text = attribute.ToString();
	}
	
	public void SetResButton(bool isVisible, bool unlock, GameObject funcTarget,string funcName,object funcPara)
	{
		// The real handler is attached only when the button is both visible and unlocked;
		// otherwise it is re-bound with an empty function name. The button state follows unlock
		// alone.
		if(isVisible && unlock)
		{
			UI_Manager.SetButtonFunction(ButtonRes, funcTarget, funcName, funcPara);
		}
		else
		{
			UI_Manager.SetButtonFunction(ButtonRes, funcTarget, string.Empty, funcPara);
		}
		
		UI_Manager.SetButtonState(UIButtonRes, unlock);
	}
}
