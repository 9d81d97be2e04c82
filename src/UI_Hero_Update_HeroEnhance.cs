/*
 * Holds the advance page and three skill sub-panels, and shows or hides that page.
 */
using UnityEngine;

public class UI_Hero_Update_HeroEnhance : MonoBehaviour
{
	public GameObject AdvanceUIPage;

	public UI_Tavern_EquipSkill_Sub[] SubArray = new UI_Tavern_EquipSkill_Sub[3];
	
    public void SetHeroAdvanceUIDisplay (bool display) {
       	AdvanceUIPage.SetActive (display);
    }

}
