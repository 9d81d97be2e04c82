/*
 * Drives an alliance building detail panel. It shows a building's icon, title and description,
 * switches between the shop, research, city and donation sub-panels, and sizes two-layer progress
 * bars for member and donation counts. Awake must run first, because it creates the
 * unlocked-building rows and records the full bar width that every later bar size is scaled
 * against.
 */
using UnityEngine;

using inch.dramevo;


public class UI_Alliance_BuildingInfo_Update : MonoBehaviour
{
	public UIButtonMessage_Plus ButtonClose			= null ;
	
	public UILabel			LabelTitle						= null ;
	
	public GameObject		ShopInfoObj						= null ;
	public UILabel			ShopDescLabel					= null ;
	
	public GameObject		ResearchInfoObj					= null ;
	public UILabel			ResearchDescLabel				= null ;
	
	public GameObject		CastleInfoObj					= null ;
	
	public GameObject		CastleListObj					= null ;
	
	public GameObject		DonationInfoObj					= null ;
	public UILabel			LabelDonationDesc				= null ;
	
	public UILabel			LabelMem						= null ;
	public UISprite			BuildingIcon					= null ;
	
	public UISprite			BarBack							= null ;
	public UISprite			Bar1							= null ;
	public UISprite			Bar2							= null ;
	
	public GameObject		Unit							= null;
	public UIGrid			ListGrid						= null;
	
	
	public UILabel			DonatetimeLabel				= null;
	public UISprite			DonateBar1						= null;
	public UISprite			DonateBar2						= null;

	/// <summary>
	/// Holds the full BarBack width, read once in Awake; both bar setters scale their fractions by
	/// it.
	/// </summary>
	int									mMaxBarWidth					= 0;
	/// <summary>
	/// Holds the slots for unlocked-building rows; Awake fills indices 0 to 2 and the others stay
	/// null.
	/// </summary>
	UI_Alliance_BuildingInfo_Sub[]		mSubList						= new UI_Alliance_BuildingInfo_Sub[5];
	
	void Awake()
	{
		for ( int i = 0 ; i < 3 ; i++ ) 
		{
			// Each row is created from the Unit template under ListGrid's transform and stays
			// hidden until SetUnlockBuilding shows it.
			GameObject _obj = UI_Manager.CreateObject( Unit, "Building_" + i.ToString(), ListGrid.transform ) ;
			_obj.SetActive( false );
			
			mSubList[i] = _obj.GetComponent<UI_Alliance_BuildingInfo_Sub>() ;
		}
		
		mMaxBarWidth		= BarBack.width ;
	}
	
	public void	SetButtonClose( GameObject funcTarget , string funcName , object funcPara )
	{
		UI_Manager.SetButtonFunction( ButtonClose , funcTarget , funcName , funcPara ) ;
	}
				
	/// <summary>
	/// Looks up the building's table row by its type value, then fills the icon, title and
	/// description of the matching sub-panel. With lv 0 the title is the bare name; lv 3 gives
	/// "name Lv.3". A type outside the four cases leaves every sub-panel as it was, and the city
	/// case shows its objects but sets no description.
	/// </summary>
	public void	SetBuildingInfo( ConfraternityStationType buildingType, int lv )
	{
		AlBuildingInfoC info = DataReaderClassEx<AlBuildingInfoC,AlBuildingInfoC_Reader>.getInstance().getInfo( (int)buildingType );
		
		
		// Takes the sprite name from the head-info table for the building's icon and appends the
		// _Large suffix.
		BuildingIcon.spriteName		=  	DataReaderClassEx<UI_HeadInfo,UI_HeadInfo_Reader>.
										getInstance().getInfo( info.IconID.GetValue() ).Sprite.GetValue() + "_Large";
		
		string nameStr		=		UI_Manager.getInstance().Get_String( StringReader_Type_Enum.Building_Text , info.NameStrID.GetValue() );
		if( lv == 0 )
		{
			LabelTitle.text				= 		nameStr	;
		}
		else
		{
			LabelTitle.text				= 		nameStr + " Lv." + lv ;
		}
		
		string descStr		=		UI_Manager.getInstance().Get_String( StringReader_Type_Enum.Building_Text , info.DescStrID.GetValue() );	
		
		switch( buildingType )
		{
			
		case ConfraternityStationType.CST_SHOP		:
			ShopInfoObj.SetActive( true );
			ResearchInfoObj.SetActive( false );
			CastleInfoObj.SetActive( false );
			CastleListObj.SetActive( false );
			DonationInfoObj.SetActive( false );
			
			ShopDescLabel.text			=	descStr ;		
			
			break;
			
		case ConfraternityStationType.CST_RESEARCH		:
			
			ShopInfoObj.SetActive( false );
			ResearchInfoObj.SetActive( true );
			CastleInfoObj.SetActive( false );
			CastleListObj.SetActive( false );
			DonationInfoObj.SetActive( false );
			
			ResearchDescLabel.text		=	descStr ;			
			
			break;
			
		case ConfraternityStationType.CST_CITY		:
			ShopInfoObj.SetActive( false );
			ResearchInfoObj.SetActive( false );
			CastleInfoObj.SetActive( true );
			CastleListObj.SetActive( true );
			DonationInfoObj.SetActive( false );
			
			break;
		case ConfraternityStationType.CST_DONATION		:
			ShopInfoObj.SetActive( false );
			ResearchInfoObj.SetActive( false );
			CastleInfoObj.SetActive( false );
			CastleListObj.SetActive( false );
			DonationInfoObj.SetActive( true );
			LabelDonationDesc.text = descStr;
			
			break;
		}
			
	}
	
	
	/// <summary>
	/// The label reads mem1+mem2, with NGUI color markup around mem2. Bar1 gets the combined share
	/// of the full width and Bar2 only mem1's share. For example, width 300, mem1 10, mem2 5 and
	/// maxMem 20 give 225 and 150. The int cast drops any fraction.
	/// </summary>
	public void SetCastleMemInfo( int mem1 , int mem2 , int maxMem )
	{
		string	nowMem		= 		mem1.ToString() + "+[33ff00]" + mem2.ToString() + "[-]" ;
		LabelMem.text			=			nowMem;
			
		float	all			=		((float)( mem1 + mem2 )) / ( (float)maxMem ) ;
		float	normal		=		((float)(mem1)) / ( (float)maxMem ) ;
		
		int	all_witdh		=		(int)(mMaxBarWidth*all) ;
		int	normal_width	=		(int)(mMaxBarWidth*normal) ;
		
		Bar1.width				=		all_witdh;
		Bar2.width				=		normal_width;

	}
	
	/// <summary>
	/// Shows the row at index, repositions the grid so the newly active row is laid out, then sets
	/// its icon and "Lv.N" label. Only indices 0 to 2 have rows from Awake.
	/// </summary>
	public void SetUnlockBuilding( int index , int iconId, int lv )
	{
		mSubList[index].gameObject.SetActive( true );
		ListGrid.Reposition();
		
		mSubList[index].Icon.spriteName			=		DataReaderClassEx<UI_HeadInfo,UI_HeadInfo_Reader>.
															getInstance().getInfo( iconId ).Sprite.GetValue() + "_Large";
		
		mSubList[index].LabelLv.text			=		"Lv." + lv.ToString();
	}
	
	/// <summary>
	/// Hides the three rows created in Awake before rows are shown again.
	/// </summary>
	public void	SetAllDisactive()
	{
		for ( int i = 0 ; i < 3 ; i++ ) 
		{
			mSubList[i].gameObject.SetActive( false );
		}
	}
	
	/// <summary>
	/// Uses the same scheme as SetCastleMemInfo for donation counts, and is also scaled by the
	/// BarBack width captured in Awake.
	/// </summary>
	public void SetDonateTimesInfo( int time1 , int time2 , int maxTimes )
	{
		string	nowTimes		= 		time1.ToString() + "+[33ff00]" + time2.ToString() + "[-]" ;
		DonatetimeLabel.text			=			nowTimes;
			
		float	all			=		((float)( time1 + time2 )) / ( (float)maxTimes ) ;
		float	normal		=		((float)(time1)) / ( (float)maxTimes ) ;
		
		int	all_witdh		=		(int)(mMaxBarWidth*all) ;
		int	normal_width	=		(int)(mMaxBarWidth*normal) ;
		
		DonateBar1.width				=		all_witdh;
		DonateBar2.width				=		normal_width;

	}
}
