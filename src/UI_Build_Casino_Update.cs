/*
 * Drives a ten-slot prize roulette panel. Callers fill the slots, mark slots already taken and
 * wire the play and close buttons; Table_StartRotate then starts a self-rescheduling coroutine
 * that steps a highlight around the slots still listed in the static Table_List. When the result
 * arrives, SetTableItemTaken_Process picks a starting step count so the highlight slows down and
 * halts on that slot. SetTableItemTaken_Process_Anime then marks the slot taken, removes it from
 * the list, shows the reward, restores the buttons and invokes the finish callback. Button state
 * requested during a spin is stored and only applied once the spin ends.
 */
using UnityEngine;
using System.Collections;
using inch.dramevo;

public class UI_Build_Casino_Update : MonoBehaviour
{
	public UILabel Title;
	public UIButtonMessage_Plus Button_Help;
	public UIButtonMessage_Plus Button_Close;
	public UIButton Button_CloseB;
	public UIButtonMessage_Plus Play_Casino;
	public UIButton Play_CasinoB;
	public GameObject Free_Play;
	public GameObject Cost_Play;
	public UILabel Cost_Number;

	public GameObject Back_GetMax;		//取到頭獎的背景
	public GameObject Back_Normal;		//一般的背景
	public UISprite BackGround_BigPrize;
	public UISprite BackGround_Prize_Lock;
	public GameObject Sprite_Received;
	public UI_ItemList_sub Bigest_Item_Sub;
	public UIButtonMessage_Plus Bigest_Item_Button;

	/// <summary>
	/// Number of roulette slots; Casino_block must hold at least this many entries, since the loops
	/// index it from 0 up to this length.
	/// </summary>
	private static int CasinoListLength = 10;
	public UI_Build_Casino_Sub[] Casino_block;

	public UILabel Build_Level;



	public UIRotation Rotation;
	private int Rount_Time;
	private int StopRount_Time;
	private int SlowStopRount_Time = 8;
	private int SlowStopRount2_Time = 2;
	private bool Stoping;
	private bool RealRotate;
	private bool PlayingCasino;
	private bool Button_Playable = true;
	private int Button_Cost;
	private bool Button_IsRed;
	private bool IsPlayerOwn = true;
	public int TakeIndex;
	private UI_Manager UI_Mgr;
	private bool mRotating;
	private System.Action mFinishCall;
	// hero reward
	private bool isRewardBigPrize = false;
	private UI_Struct_ComplexItem item = new UI_Struct_ComplexItem();

	#region 兩大Table
	//所有會在輪盤上出現的物件的有效序列，當轉到哪一個Item時，就把它排除序列
	//有能性不能怕亂數出現一模一樣的結果。
	private static System.Collections.Generic.List<int> Table_List = new System.Collections.Generic.List<int>();
	/// <summary>
	/// A position in Table_List, not a slot number, of the next slot the highlight will visit; it
	/// wraps to 0 at the end of the list and is reset to 0 after each take.
	/// </summary>
	private static int T_Index = 0;                     //TableIndex
	private static int MaxRount_Time = 30;              //轉的次數
	/// <summary>
	/// After Rount_Time reaches MaxRount_Time the spin runs MaxStopRount_Time slowing steps, then
	/// one final step triggers the take; SetTableItemTaken_Process offsets Rount_Time so that final
	/// step lands on the chosen slot.
	/// </summary>
	private static int MaxStopRount_Time = 20;          //下降階段的上限
	#endregion

	/// <summary>
	/// Table_List and T_Index are static, so they are rebuilt here with all ten slots for each new
	/// panel instance, discarding whatever another instance left.
	/// </summary>
	public void Awake()
	{
		UI_Mgr = UI_Manager.getInstance();
		Table_List.Clear();
		for (int a = 0; a < UI_Build_Casino_Update.CasinoListLength; a++)
		{
			Table_List.Add(a);
		}
		T_Index = 0;
		PlayingCasino = false;
		Back_GetMax.SetActive(false);
		Back_Normal.SetActive(true);
		BackGround_BigPrize.color = new Color(255, 255, 255);
		// Places the help button at the right edge of the title label and a quarter of its height
		// above the label's centre.
		Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width / 2, Title.transform.localPosition.y + Title.height / 4, Title.transform.localPosition.z);
		UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp_List", 0);
	}
	#region Help
	private void ShowHelp_List()
	{
		GameObject HelpList = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(HelpList);
		UI_Help_Manager.LoadHelp(HelpList, UI_Type_Help.Casino);
		UI_Help_Manager.SetCam(HelpList, 0);
	}
	#endregion
	#region Init_Function
	/// <summary>
	/// Unlike Awake, also clears the taken marker on every slot.
	/// </summary>
	public void ResetLsit()
	{
		Table_List.Clear();
		T_Index = 0;
		for (int a = 0; a < UI_Build_Casino_Update.CasinoListLength; a++)
		{
			Casino_block[a].Get_Prize(false);
			Table_List.Add(a);
		}
	}
	/// <summary>
	/// mRotating is only ever set, to true, when a take finishes in
	/// SetTableItemTaken_Process_Anime.
	/// </summary>
	public bool IsRotating()
	{
		return mRotating;
	}
	public void RotateFinishCallFuntion(System.Action action)
	{
		mFinishCall = action;
	}
	#endregion
	#region Set Data&Function
	public void Set_Casion_Is_PlayerOwn(bool PlayerOwn)
	{
		IsPlayerOwn = PlayerOwn;
		if (!PlayerOwn)
		{
		}
	}
	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
	}
	public void SetButton_Play(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Play_Casino, fun_target, fun_name, fun_par);
	}
	/// <summary>
	/// The values are stored so the end of a spin can reapply them; while a spin runs the button
	/// stays disabled.
	/// </summary>
	public void SetButtonPlay_State(int Cost, bool IsRed, bool Playable)
	{
		Button_Cost = Cost;
		Button_IsRed = IsRed;
		Button_Playable = Playable;
		if (!PlayingCasino)
		{
			SetButtonPlay_State_R(Cost, IsRed, Playable);
		}
	}
	//設定按鈕的轉盤次數
	public void SetButtonPlay_State_R(int Cost, bool IsRed, bool Playable)
	{
		// A zero or negative cost shows the free-play marker instead of a count.
		if (Cost <= 0)
		{
			Free_Play.SetActive(true);
			Cost_Play.SetActive(false);
		}
		else
		{
			Free_Play.SetActive(false);
			Cost_Play.SetActive(true);
			Cost_Number.text = "x" + Cost.ToString();
		}
		if (IsRed)
		{
			Cost_Number.color = Color.red;
		}
		else
		{
			Cost_Number.color = Color.white;
		}
		if (Playable)
		{
			UI_Manager.SetButtonColorState(Play_CasinoB, UI_Type_ButtonState.Enabled);

		}
		else
		{
			UI_Manager.SetButtonColorState(Play_CasinoB, UI_Type_ButtonState.Disabled);
		}
	}
	public void SetCasino_Level(int Level)
	{
		Build_Level.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 51) + " " + Level.ToString();
	}
    public void SetTodayTopPrize(UI_Struct_ComplexItem ItmeStruct)
    {
        Bigest_Item_Sub.SetListItem(ItmeStruct, 62);
    }
    public void SetTodayTopPrize_Click(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Bigest_Item_Button, fun_target, fun_name, fun_par);
    }
	public void SetTableItemData(int index, UI_Struct_ComplexItem ItmeStruct)
	{
		if (index < UI_Build_Casino_Update.CasinoListLength)
		{
			Casino_block[index].Set_Prize(ItmeStruct);
		}
	}
	/// <summary>
	/// Flags exactly the slot at index as the top prize; an index outside 0 to 9 clears the flag on
	/// all slots.
	/// </summary>
	public void SetTable_TopIndex(int index)
	{
		for (int a = 0; a < UI_Build_Casino_Update.CasinoListLength; a++)
		{
			if (a == index)
			{
				Casino_block[a].IsBigset(true);
			}
			else
			{
				Casino_block[a].IsBigset(false);
			}
		}
	}
	//大獎已領後，馬上就去轉，是比較特別的狀況，所以寫在兩個地方。
	public void SetTableItemTaken_Init(int index)
	{
		// Used for slots already taken when the panel loads, so no spin happens; indexes of 10 or
		// more are ignored.
		if (index < UI_Build_Casino_Update.CasinoListLength)
		{
			Casino_block[index].Get_Prize(true);
			UI_Build_Casino_Update.Table_List.Remove(index);
			if (Casino_block[index].Bigest)		//舊的資料先調整過來
			{
				Back_GetMax.SetActive(true);
				Back_Normal.SetActive(false);
			}
		}
	}
	public void SetBigPrizeRewarded()
	{
		BackGround_BigPrize.color = new Color(0, 255, 255);
		BackGround_Prize_Lock.gameObject.SetActive(true);
		Back_GetMax.SetActive(true);
		Back_Normal.SetActive(false);
		Sprite_Received.SetActive(true);
	}
	#endregion
	public void Table_StartRotate()
	{
		PlayingCasino = true;
		RealRotate = false;
		// With one or no slot left nothing spins; SetTableItemTaken_Process then takes the last
		// slot directly.
		if (UI_Build_Casino_Update.Table_List.Count > 1)
		{
			Play_Casino.enabled = false;
			UI_Manager.SetButtonColorState(Play_CasinoB, UI_Type_ButtonState.Disabled);
			Button_Close.enabled = false;
			UI_Manager.SetButtonColorState(Button_CloseB, UI_Type_ButtonState.Disabled);
			// The coroutine reschedules itself every step, so it keeps circling until
			// SetTableItemTaken_Process sets RealRotate or stops all coroutines.
			StartCoroutine(Run_CasinoTable(0.017f));
			Rotation.enabled = true;
			Rotation.Speed = new Vector3(0, 0, -500);
		}
	}
	//找到目標物件並停止在指定項目，快到時開始減速。
	public void SetTableItemTaken_Process(int index)
	{
		if (index < UI_Build_Casino_Update.CasinoListLength && Table_List.Contains(index))
		{
			if (UI_Build_Casino_Update.Table_List.Count > 1)
			{
				TakeIndex = index;
				// tttt counts list entries up to and including index, which is the slot's position
				// in Table_List plus one.
				int tttt = 0;
				//判斷裡面有沒有比他小的，
				for (int a = 0; a < UI_Build_Casino_Update.Table_List.Count; a++)
				{
					if (UI_Build_Casino_Update.Table_List[a] <= index)
					{
						tttt++;
					}
				}
				// Example: with 10 slots left, T_Index 3 and index 5, tttt is 6 and Rount_Time is
				// 50 % 10 + 3 - 6 = -3. The spin then runs 30 + 3 + 20 = 53 steps, visiting
				// positions 3 to 55, and 55 % 10 = 5 lands on the slot. Subtracting 50 % count
				// makes the remaining count line up with the list length.
				Rount_Time = (MaxRount_Time + MaxStopRount_Time) % UI_Build_Casino_Update.Table_List.Count + UI_Build_Casino_Update.T_Index - tttt;
				StopRount_Time = 0;
				Stoping = false;
				RealRotate = true;
			}
			else //剩下一個要處理的物件
			{
				TakeIndex = index;
				StartCoroutine(SetTableItemTaken_Process_Anime());
			}
		}
		else if (!Table_List.Contains(index))
		{
			// An index no longer in the list ends the spin without a reward: the step chain is
			// halted and both buttons are restored.
			StopAllCoroutines();
			T_Index = 0;
			Play_Casino.enabled = true;
			PlayingCasino = false;
			SetButtonPlay_State_R(Button_Cost, Button_IsRed, Button_Playable);
			Button_Close.enabled = true;
			UI_Manager.SetButtonColorState(Button_CloseB, UI_Type_ButtonState.Enabled);
			Rotation.enabled = false;
			Rotation.Speed = new Vector3(0, 0, 0);
		}
	}
	//轉動轉盤
	public IEnumerator Run_CasinoTable(float time)
	{
		// Each call waits time, highlights one slot, advances T_Index and starts a fresh copy of
		// itself with the next delay, so a spin is a chain of short coroutines rather than one
		// loop.
		yield return new WaitForSeconds(time);
        UI_Mgr.UI_Play_Sound(UI_Type_Sound.UI_Number, 1);
		float nexttime = 0.017f;
		Casino_block[Table_List[T_Index]].MoveToHere();
		T_Index++;
		if (T_Index >= UI_Build_Casino_Update.Table_List.Count)
		{
			T_Index = 0;
		}
		// Until a result arrives the step delay stays at 0.017 seconds.
		if (RealRotate)
		{
			Rount_Time++;
			if (Rount_Time >= MaxRount_Time)
			{
				Stoping = true;
			}
			if (Stoping)
			{
				StopRount_Time++;
				// StopRount_Time 1 to 12 gives the gentlest slowdown, 13 to 18 a stronger one, and
				// 19 and 20 the strongest; at 21 the chain ends and the take starts.
				if (StopRount_Time <= (MaxStopRount_Time - SlowStopRount_Time))
				{
					// The new delay is the previous delay plus 0.017 plus a small extra, so delays
					// grow step by step: from 0.017, the first slowing step waits 0.017 + 0.0171 =
					// 0.0341 seconds.
					time += StopRount_Time * 0.0001f;
					//抓到當前的轉速，之後慢慢減。
					Rotation.Speed = new Vector3(0, 0, Rotation.Speed.z + 10);
					StartCoroutine(Run_CasinoTable(0.017f + time));
				}
				else if (StopRount_Time <= MaxStopRount_Time)
				{
                    // The rotation eases from -500 by 10 per step, then 35, then 25, reaching -120
                    // on the 20th slowing step before the take sets it to 0.
                    if (StopRount_Time <= (MaxStopRount_Time - SlowStopRount2_Time))
                    {          
                        time += StopRount_Time * 0.0007f;
                        //抓到當前的轉速，之後慢慢減。
                        Rotation.Speed = new Vector3(0, 0, Rotation.Speed.z + 35);
                    }
                    else
                    {
                        time += StopRount_Time * 0.005f;
                        //抓到當前的轉速，之後慢慢減。
                        Rotation.Speed = new Vector3(0, 0, Rotation.Speed.z + 25);
                    }

					StartCoroutine(Run_CasinoTable(0.017f + time));
				}
				else
				{
					// Step 21 has already highlighted the landing slot above, so the take
					// animation acts on that slot.
					StartCoroutine(SetTableItemTaken_Process_Anime());
				}
			}
			else
			{
				StartCoroutine(Run_CasinoTable(0.017f));
			}
		}
		else
		{
			StartCoroutine(Run_CasinoTable(0.017f));
		}
	}
	//停止轉盤
	#region TakeItem
	public IEnumerator SetTableItemTaken_Process_Anime()
	{
		// The 0.8-second pause leaves the landing slot highlighted before it is marked taken.
		yield return new WaitForSeconds(0.8f);
		if (TakeIndex < UI_Build_Casino_Update.CasinoListLength)
		{
			Casino_block[TakeIndex].Get_Prize(true);
			if (Casino_block[TakeIndex].Bigest)
			{
				Back_GetMax.SetActive(true);
				Back_Normal.SetActive(false);
			}
			// Removing the slot shrinks Table_List, so later spins only visit slots not yet taken.
			UI_Build_Casino_Update.Table_List.Remove(TakeIndex);

            // Hero rewards open the hero dialog instead of the item window, so the big-prize state
            // from SetBigPrizeIsReward is not applied on that path.
            if (Casino_block[TakeIndex].Type != RewardContentType.RCT_HERO)
            {
			    ShowReward();
            }
            else
            {
                ShowRewardHeroDlg(Casino_block[TakeIndex].ID);
            }
			
			
			
			// Resets T_Index because removing an entry shifts the later positions in Table_List.
			UI_Build_Casino_Update.T_Index = 0;
			Play_Casino.enabled = true;
			PlayingCasino = false;
			SetButtonPlay_State_R(Button_Cost, Button_IsRed, Button_Playable);
			Button_Close.enabled = true;
			UI_Manager.SetButtonColorState(Button_CloseB, UI_Type_ButtonState.Enabled);
			Rotation.enabled = false;
			Rotation.Speed = new Vector3(0, 0, 0);
		}
		// The finish callback runs even when TakeIndex is 10 or more and nothing above was done.
		mRotating = true;
		if (mFinishCall != null)
		{
			mFinishCall();
		}
	}
    GameObject RewardHeroUI;
    void ShowRewardHeroDlg(int HeroIndex)
    {
        RewardHeroUI = UI_Manager.getInstance().Create_GetHero();
        UI_GetHero_Manager.getInstance().SetHero_Data(RewardHeroUI, HeroIndex);
        UI_GetHero_Manager.getInstance().SetButton_Close(RewardHeroUI, this.gameObject, "CloseRewardHeroUI", 0);
        UI_GetHero_Manager.getInstance().Display(RewardHeroUI);
    }

    void CloseRewardHeroUI()
    {
        UI_GetHero_Manager.getInstance().Disappear(RewardHeroUI);
    }
    /// <summary>
    /// Shows whatever item SetItem stored last, so callers must set the item and the big-prize flag
    /// before the take animation reaches here.
    /// </summary>
    public void ShowReward()
    {
        if (isRewardBigPrize)
        {
            SetBigPrizeRewarded();
        }
        UI_ConfirmWnd_Data wndData = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.GetOneItemWnd);
        wndData.SetOneItemInfo(item);
    }

    public void SetItem(UI_Struct_ComplexItem rewardItem)
    {
        item = rewardItem;
    }

    public void SetBigPrizeIsReward(bool isReward)
    {
        isRewardBigPrize = isReward;
    }
	#endregion
}
