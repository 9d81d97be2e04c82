/*
 * Shows a progress popup: Parameter stores the instance difficulty, ShowImp activates the object
 * and passes otherPlayerState as the percent and the stored difficulty to Update, and HideImp
 * deactivates it.
 */
using System;
using inch.dramevo;

public class UI_Progress_Data : UI_Base_Data
{ 
	public UI_Progress_Update Update;

	private InstanceDifficultyType mInstanceType;

	private void SetButtonClose(UnityEngine.GameObject funcTarget, String funcName, object funcPara)
	{
		Update.SetButtonClose (funcTarget,funcName,funcPara);	
	}

	private void SetPercent(UInt16 percent)
	{
		Update.SetPercent (percent);
	}

	private void SetTipInfo(inch.dramevo.InstanceDifficultyType type)
	{
		Update.SetTipInfo (type);
	}

	public override Object Parameter
	{
		set
		{ 
			// The value is unboxed as int before the enum cast, so Parameter must be given a boxed
			// int before ShowImp runs.
			mInstanceType = (inch.dramevo.InstanceDifficultyType)(int)value;
		}
	}


	private void Disappear()
	{
		Destroy(gameObject);
	}

	private void Open()
	{
		gameObject.SetActive(true);
	}
	
	private void Close()
	{
		gameObject.SetActive(false);
	}

	public override void Initialize()
	{
		SetButtonClose(gameObject,"CloseSelf",0);
	}
	
	protected override void ShowImp()
	{
		Open();
		SetPercent(GameManager.UserInfoMgr.otherPlayerState);
		SetTipInfo(mInstanceType);
	}
	
	protected override void HideImp()
	{
		Close();
	}
}
