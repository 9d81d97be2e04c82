using System.Collections;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Loading screen: spins an effect, counts a percentage up to a target, and shows the normal or
/// hard hint.
/// </summary>
public class UI_Progress_Update : MonoBehaviour
{
    public UIButtonMessage_Plus CloseButton;
    public UILabel PercentLabel;
    public UILabel TipLabel;
    public GameObject EffectObj;
    public GameObject NormalLabelObj;
    public GameObject HardLabelObj;

    private bool mUpdateProgress = false;
    private ushort mMaxPercent;
    private ushort mCurPercent;
    private float mSpeed;

    private void Update()
    {
        // Spins the effect at 100 degrees per second regardless of progress.
        EffectObj.transform.Rotate(0, 0, -Time.deltaTime * 100);
        if (mUpdateProgress)
        {
            // Percent is held in tenths, so 1000 means 100.0%. With speed equal to the target, the
            // count reaches it in about one second; the step is truncated but never less than one
            // tenth per frame, so small targets still advance.
            ushort curPercent = (ushort)(Mathf.Max(1, (int)(mSpeed * Time.deltaTime)) + mCurPercent);
            if (curPercent < mMaxPercent)
            {
                mCurPercent = curPercent;
                PercentLabel.text = (mCurPercent / 10.0f).ToString("0.0") + "%";
            }
            else
            {
                // Shows the exact target rather than the overshooting step, then resets state so a
                // later SetPercent starts again from zero.
                PercentLabel.text = (mMaxPercent / 10.0f).ToString("0.0") + "%";
                mUpdateProgress = false;
                mCurPercent = 0;
                mSpeed = 0;

                // Started by name so it can be found as a coroutine on this behaviour.
                StartCoroutine("ShowTextScaleEft");
            }
        }
    }

    IEnumerator ShowTextScaleEft()
    {
        // Briefly enlarges the label for half a second as a completion pulse, then restores size
        // 72.
        PercentLabel.fontSize = 100;

        yield return new WaitForSeconds(0.5f);

        PercentLabel.fontSize = 72;
    }

    /// <summary>
    /// 设置关闭按钮
    /// </summary>
    public void SetButtonClose(GameObject funcTarget, string funcName, object funcPara)
    {
        UI_Manager.SetButtonFunction(CloseButton, funcTarget, funcName, funcPara);
    }

    /// <summary>
    /// 设置进度条
    /// </summary>
    /// <param name="percent">Up to 1000</param>
    public void SetPercent(ushort percent)
    {
        mUpdateProgress = true;
        mMaxPercent = percent;
        // Speed in tenths of a percent per second, chosen so any target takes about one second.
        mSpeed = mMaxPercent / 1.0f;
    }

    /// <summary>
    /// 设置TIP信息
    /// </summary>
    public void SetTipInfo(InstanceDifficultyType type)
    {
        // Difficulties other than normal and hard leave both hints as they were.
        if (type == InstanceDifficultyType.LDT_NORMAL)
        {
            NormalLabelObj.SetActive(true);
            HardLabelObj.SetActive(false);
        }
        else if (type == InstanceDifficultyType.LDT_HARD)
        {
            NormalLabelObj.SetActive(false);
            HardLabelObj.SetActive(true);
        }
    }
}
