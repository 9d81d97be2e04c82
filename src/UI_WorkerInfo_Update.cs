/*
 * Runs the worker list window. SetWorkerList fills the grid from a list of worker offers, reusing
 * existing children, cloning the Worker_Worker template for the rest and hiding leftovers. It
 * rebuilds WorkerListSub in the same order as the offers, so the index passed to SetWorkerStatus,
 * SetWorkerCountdown, GetButton_WorkButton_Obj and GetInfoCam is the offer's index in that list.
 * The button setters route clicks to a handler that the caller supplies. The diamond button and
 * the Res3 count are mirrored into the employ window.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class UI_WorkerInfo_Update : MonoBehaviour {
	// 編輯器用變數
	public UnityEngine.Camera MainCam = null;
	public UIButtonMessage_Plus Button_Close = null;
	public UIButtonMessage_Plus Button_Diamond = null;
	public UIButtonMessage_Plus Button_Help = null;
	public UILabel Title = null;
	public UILabel Res1 = null;
	public UILabel Res2 = null;
	public UILabel Res3;

	public GameObject Worker_Worker = null;
	public UIGrid Worker_Grid = null;

	public UI_WorkerInfo_Employ EmployWnd = null;

	private List<UI_WorkerInfo_Update_Sub> WorkerListSub = null;

	void Awake() {
		WorkerListSub = new List<UI_WorkerInfo_Update_Sub>();

		UI_Manager.SetButtonFunction(Button_Help, this.gameObject , "ShowHelp", 0);
		// The help button is offset from the title's local position by half its width and height:
		// a title at (0, 200) sized 300×40 puts the button at (150, 220).
		Button_Help.transform.localPosition = new Vector3(
				Title.transform.localPosition.x + Title.width / 2,
				Title.transform.localPosition.y + Title.height / 2,
				Title.transform.localPosition.z);
	}

	void ShowHelp() {
		GameObject tempHelpWnd = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(tempHelpWnd);
		UI_Help_Manager.LoadHelp(tempHelpWnd, UI_Type_Help.Worker);
	}

	// 設定關閉按鈕的函式
	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par) {
		UI_Manager.SetButtonFunction(Button_Close, fun_target , fun_name , fun_par);
	}

	public void SetButton_Diamond(GameObject fun_target, string fun_name) {
		UI_Manager.SetButtonFunction(Button_Diamond, fun_target , fun_name);
		UI_Manager.SetButtonFunction(EmployWnd.Res3Button, fun_target, fun_name);
	}

	public void SetButton_Diamond_Enable(bool enabled) {
		Button_Diamond.gameObject.SetActive(enabled);
		EmployWnd.Res3Button.gameObject.SetActive(enabled);
	}

	public void SetButton_PurchaseWorker(GameObject fun_target, string fun_name) {
		EmployWnd.SetButton_PurchaseWorker(fun_target, fun_name);
	}

	public void SetButton_ExchangeWorker(GameObject fun_target, string fun_name) {
		EmployWnd.SetButton_ExchangeWorker(fun_target, fun_name);
	}

	public void SetWorkerList(List<inch.dramevo.CommodityInfoC> workers, GameObject target) {
		if (null == workers)
			return;

		// Cleared before the refill so indices match the new list; hidden leftover children drop
		// out of it.
		WorkerListSub.Clear();

		int tempIndex = 0;
		int tempCount = workers.Count;

		Transform prefabA = Worker_Worker.transform;
		Transform tempGridRoot = Worker_Grid.transform;

		// Read before any clones are added, so new objects are not visited again by the loops
		// below.
		int createdCount = tempGridRoot.childCount;

		int k = 0;
		for (; k < createdCount && tempIndex < tempCount; ++k) {
			Transform tempTrans = tempGridRoot.GetChild(k);

			// The template may sit under the grid root; it is skipped and never bound, though it
			// still advances k.
			if (tempTrans == prefabA)
				continue;

			SetWorker(tempTrans.gameObject, workers[tempIndex], target);
			++tempIndex;
		}

		// With three reusable children and five workers, this creates "Woker3" and "Woker4".
		for(; tempIndex < tempCount; ++tempIndex) {
			GameObject newObj = UI_Manager.CreateObject(Worker_Worker, "Woker" + tempIndex, tempGridRoot);
			SetWorker(newObj, workers[tempIndex], target);
		}

		// Resumes from where the first loop stopped: five children and two workers (no template)
		// leave k at 2, so children 2–4 are hidden.
		for (; k < createdCount; ++k) {
			tempGridRoot.GetChild(k).gameObject.SetActive(false);
		}

		Worker_Grid.Reposition();
	}

	void SetWorker(GameObject workerObj, inch.dramevo.CommodityInfoC workerInfo, GameObject target) {
		UI_WorkerInfo_Update_Sub subWorker = workerObj.GetComponent<UI_WorkerInfo_Update_Sub>();
		subWorker.SetWorker(workerInfo, target);
		WorkerListSub.Add(subWorker);

		workerObj.SetActive(true);
	}

	public void SetWorkerStatus(int index, bool hiring) {
		// The index must be within the last SetWorkerList call's range, or the List indexer
		// throws.
		UI_WorkerInfo_Update_Sub subWorker = WorkerListSub[index];
		if (subWorker != null) {
			subWorker.SetWorkerStatus(hiring);
		}
	}

	public void SetWorkerCountdown(int index, string countdown) {
		UI_WorkerInfo_Update_Sub subWorker = WorkerListSub[index];
		if (subWorker != null) {
			subWorker.SetWorkerCountdown(countdown);
		}
	}

	public void ShowWorkerEmployWnd(CommodityInfoC workerInfo) {
		EmployWnd.Show(workerInfo);
	}

	public void CloseWorkerEmployWnd() {
		EmployWnd.gameObject.SetActive(false);
	}

	// 取工作按鈕的位置
	public Vector3 GetButton_WorkButton_Position(int index) {
		return new Vector3();
	}
	
	// 取最底板按鈕的物件
	public GameObject GetButton_WorkButton_Obj(int index) {
		return WorkerListSub[index].WorkerPlate;
	}

	public Camera GetCam() {
		return this.MainCam;
	}


	public void SetRes1(int count) {
		Res1.text = count.ToString();
	}

	public void SetRes2(int count) {
		Res2.text = count.ToString();
	}

	public void SetRes3(int count) {
		string r3 = count.ToString();
		// Both labels get the same text, so the list window and the employ window show one count.
		Res3.text = EmployWnd.Res3Label.text = r3;
	}

	public Camera GetInfoCam(int index) {
		return WorkerListSub[index].GetInfoCam();
	}
}
