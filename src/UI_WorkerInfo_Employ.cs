/*
 * Fills the hire dialog for one worker. Awake must run before Show: it caches the day-suffix text,
 * the arrays for slots A–C and the parts of slot D's button. Show walks the worker's offers and
 * puts up to three diamond-priced offers into slots A–C in list order. It puts an item-priced
 * offer into the separate slot D and hides the slots it did not fill. Each slot button carries its
 * offer as its parameter, so the click target set through SetButton_PurchaseWorker or
 * SetButton_ExchangeWorker receives the offer that was chosen.
 */
using UnityEngine;
using inch.dramevo;

public class UI_WorkerInfo_Employ : MonoBehaviour {
	// 編輯器用變數
	public UIButtonMessage_Plus CloseButton = null;
	public UILabel Title = null;
	public UIButtonMessage_Plus PlanAButton = null;
	public UILabel PlanADays = null;
	public UILabel PlanAPrice = null;
	public UIButtonMessage_Plus PlanBButton = null;
	public UILabel PlanBDays = null;
	public UILabel PlanBPrice = null;
	public UIButtonMessage_Plus PlanCButton = null;
	public UILabel PlanCDays = null;
	public UILabel PlanCPrice = null;
	public UIButtonMessage_Plus PlanDButton = null;
	public UILabel PlanDDays = null;
	public UILabel PlanDPrice = null;
	public UISprite PlanDIcon = null;
	private UIButton mPlanDBtn = null;
	private UISprite mPlanDBackground = null;
	private Collider mPlanDCollider = null;
	public UISprite WorkerIcon = null;

	public UILabel Res3Label = null;
	public UIButtonMessage_Plus Res3Button = null;

	private UIButtonMessage_Plus[] mbuttons = null;
	private UILabel[] mDays = null;
	private UILabel[] mPrices = null;

	private string mDayString = null;

	void Awake() {
		// Text entry 83 is read once and appended after every day count, so an offer of 7 days
		// shows "7" followed by this text.
		mDayString = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(83).content.GetValue();

		// The array order maps the first diamond offer to A, the second to B and the third to C.
		mbuttons = new UIButtonMessage_Plus[3] { PlanAButton, PlanBButton, PlanCButton };
		mDays = new UILabel[3] { PlanADays, PlanBDays, PlanCDays };
		mPrices = new UILabel[3] { PlanAPrice, PlanBPrice, PlanCPrice };

		// Slot D's button, background and collider are cached here so SetButtonEnable_PlanD can
		// toggle them on every Show without another lookup.
		mPlanDBtn = PlanDButton.GetComponent<UIButton>();
		mPlanDBackground = PlanDButton.GetComponent<UISprite>();
		mPlanDCollider = PlanDButton.collider;

		UI_Manager.SetButtonFunction(CloseButton, this.gameObject, "OnCloseButtonClick");
	}
	
	void OnCloseButtonClick() {
		this.gameObject.SetActive(false);
		// Besides hiding this window, this sends the show-UI event for the choose-worker type with
		// false.
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_WORKER, false);
	}

	public void Show(CommodityInfoC workerInfo) {
		this.gameObject.SetActive(true);

		// Counts the diamond offers placed so far; after the loop it is the index of the first
		// unused slot.
		int searchIdx = 0;
		bool hasPlanD = false;

		ItemInfo_Reader tempItemInfoReader = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance();
		ItemPacket tempPakcet = GameManager.UserInfoMgr.getUserItemPacket();

		// Offers of any other type match no case and are skipped.
		foreach (CharBuffInfo buff in workerInfo.infos) {
			SynthesizationItemType buffResType = (SynthesizationItemType)buff.sinType.GetValue();

			switch (buffResType) {
				// PlanD長的不一樣，這邊先特別找出來
				case inch.dramevo.SynthesizationItemType.SIT_ITEM: {
					// Each item offer overwrites slot D, so when there are several, the last one
					// in the list is shown.
					hasPlanD = true;

					uint resID = buff.sinId.GetValue();
					ItemInfo itemInfo = tempItemInfoReader.getInfo((int)resID);
					UI_IconInfo iconInfo = DataReaderClassEx<UI_IconInfo, UI_IconInfo_Reader>.getInstance().getInfo((int)itemInfo.iconID.GetValue());

					PlanDIcon.spriteName = iconInfo.Sprite.GetValue();
					PlanDIcon.MakePixelPerfect();

					PlanDDays.text = buff.days.GetValue().ToString() + mDayString;
					PlanDPrice.text = buff.sinAmount.GetValue().ToString();

					PlanDButton.ParType = UI_Type_Variable.Obj;
					PlanDButton.Par.Obj = buff;

					// Slot D is clickable only when the player's item packet returns an item for
					// the offer's resource id.
					SetButtonEnable_PlanD(null != tempPakcet.getItemByTypeId(resID));
					break;
				}

				case SynthesizationItemType.SIT_DIAMOND: {
					// A fourth or later diamond offer is dropped.
					if (searchIdx < 3) {
						mbuttons[searchIdx].gameObject.SetActive(true);
						mbuttons[searchIdx].ParType = UI_Type_Variable.Obj;
						mbuttons[searchIdx].Par.Obj = buff;

						mDays[searchIdx].text = buff.days.GetValue().ToString() + mDayString;
						mPrices[searchIdx].text = buff.sinAmount.GetValue().ToString();

						++searchIdx;
					}

					break;
				}
			}
		}

		PlanDButton.gameObject.SetActive(hasPlanD);

		// With two diamond offers, searchIdx starts at 2 and only slot C is hidden; the filled
		// slots were activated above.
		for (; searchIdx < 3; ++searchIdx) {
			mbuttons[searchIdx].gameObject.SetActive(false);
		}

		UI_HeadInfo tempHeadInfo = DataReaderClassEx<UI_HeadInfo, UI_HeadInfo_Reader>.getInstance().getInfo((int)workerInfo.workerIconId.GetValue());
		WorkerIcon.spriteName = tempHeadInfo.Sprite.GetValue();
		WorkerIcon.MakePixelPerfect();

		Title.text = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo((int)workerInfo.workerNameId.GetValue()).content.GetValue();
	}

	void SetButtonEnable_PlanD(bool flag) {
		mPlanDBtn.enabled = flag;
		mPlanDCollider.enabled = flag;

		// The same color state is applied to both the background and the icon, so they always
		// match the button's enabled flag.
		UI_Type_SpriteColorState state = flag ? UI_Type_SpriteColorState.Default : UI_Type_SpriteColorState.Disabled;
		UI_Manager.SetSpriteColorState(mPlanDBackground, state);
		UI_Manager.SetSpriteColorState(PlanDIcon, state);
	}

	/// <summary>
	/// Slots A–C share one handler; slot D's handler is set separately by SetButton_ExchangeWorker.
	/// </summary>
	public void SetButton_PurchaseWorker(GameObject target, string function) {
		PlanAButton.target = target;
		PlanAButton.functionName = function;
		PlanBButton.target = target;
		PlanBButton.functionName = function;
		PlanCButton.target = target;
		PlanCButton.functionName = function;
	}

	public void SetButton_ExchangeWorker(GameObject target, string function) {
		PlanDButton.target = target;
		PlanDButton.functionName = function;
	}
}
