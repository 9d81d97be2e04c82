/*
 * Drives one entry of the worker list. SetWorker stores the offer, sets the title and description
 * text ids and fills the description's single parameter. It also sets the portrait and wires this
 * object's button so that clicking sends OnWorkerButtonClick to the target with the offer.
 * SetWorkerStatus switches between the hiring indicator and the missing label and tints the plate
 * and portrait.
 */
using UnityEngine;
using inch.dramevo;

public class UI_WorkerInfo_Update_Sub : MonoBehaviour {
	public UnityEngine.Camera InfoCam = null;
	public UILabel Desc = null;
	public UILabel_SetContent TitleSetContent = null;
	public UILabel_SetContent DescSetContent = null;

	public GameObject WorkerPlate = null;
	public UISprite Worker_D = null;
	public UISprite WorkerIcon = null;
	public UISprite DummyIcon = null;
	
	// 工作中提示
	public GameObject HiringStatus = null;
	public UILabel TimeLabel = null;
	public UILabel MissingLable = null;

	private CommodityInfoC mWorkerInfo = null;
	private UIButtonMessage_Plus mButton = null;

	public CharacterBuffType BuffType {
		get {
			// Before SetWorker has run this reports CBT_COUNT; afterwards it casts the offer's id.
			return (mWorkerInfo == null) ? CharacterBuffType.CBT_COUNT : (CharacterBuffType)mWorkerInfo.id.GetValue();
		}
	}

	public Camera GetInfoCam() {
		return this.InfoCam;
	}

	public void SetWorker(CommodityInfoC workerInfo, GameObject target) {
		mWorkerInfo = workerInfo;

		String_Interface_Reader tempReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();

		TitleSetContent.Text_ID = workerInfo.workerNameId.GetValue();
		TitleSetContent.Text_Type = StringReader_Type_Enum.UserInterface;
		// The text id and type are set before Init so Init sees them.
		TitleSetContent.Init();

		DescSetContent.Text_ID = workerInfo.workerDescId.GetValue();

		string[] args = new string[1];
		// The parameter is the distance of value from 100: 80 gives "20" and 125 gives "25".
		args[0] = Mathf.Abs((int)workerInfo.value.GetValue() - 100).ToString();
		DescSetContent.SetContentParams(args);

		UI_HeadInfo tempIconInfo = DataReaderClassEx<UI_HeadInfo, UI_HeadInfo_Reader>.getInstance().getInfo(
			(int)workerInfo.workerIconId.GetValue());

		WorkerIcon.spriteName = tempIconInfo.Sprite.GetValue();
		WorkerIcon.MakePixelPerfect();
		
		mButton = this.GetComponent<UIButtonMessage_Plus>();
		UI_Manager.SetButtonFunction(mButton , target , "OnWorkerButtonClick" , workerInfo);
	}

	public void SetWorkerStatus(bool hiring) {
		HiringStatus.SetActive(hiring);
		MissingLable.gameObject.SetActive(!hiring);

		WorkerPlate.SetActive(true);
		// Hiring uses equal channels; otherwise the red channel is zero.
		Worker_D.color = hiring ? 
			new UnityEngine.Color(255, 255, 255) :
			new UnityEngine.Color(0, 255, 255);
				
		WorkerIcon.gameObject.SetActive(true);
		WorkerIcon.color = hiring ?
			new UnityEngine.Color(255, 255, 255) :
			new UnityEngine.Color(0, 255, 255);

		DummyIcon.gameObject.SetActive(false);
	}

	public void SetWorkerCountdown(string countdown) {
		// The label is written only when the text changes, so repeated identical countdowns leave
		// it alone.
		if (TimeLabel.text != countdown) {
			TimeLabel.text = countdown;
		}
	}
}
