using UnityEngine;

/// <summary>
/// One hero of the instance account screen. The screen keeps an array of them but fills its
/// heroes through UI_Account_Update_HeroList_sub, so nothing is written here.
/// </summary>
public class UI_InstanceAccount_Hero_Sub : MonoBehaviour
{
}
