using UnityEngine;

/// <summary>
/// One equipment skill slot of the hero advance page. The page only holds the slots, set up in
/// the scene; nothing is written to them from code.
/// </summary>
public class UI_Tavern_EquipSkill_Sub : MonoBehaviour
{
}
