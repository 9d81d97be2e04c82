/*
 * Runs the colonize panel. On show, it fills four hero slots from the user's last used combat army
 * and lets the player pick a hero to preview. On the colonize button, it sends a colonize request
 * with that hero's instance id, then reports the answer on screen. Every widget call is forwarded
 * to Update_Base, so this class only holds the selection and the game-side lookups. Buttons are
 * bound by method name in Initialize and ShowImp, so those strings must match the private methods
 * below.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Colony_Data : UI_Base_Data
{
    public Camera Cam;
    public UI_Colony_Update_Base Update_Base;

    /// <summary>
    /// Holds the unit index of the hero picked with ClickHeroButton. It is reset to -1 on every
    /// show. ClickColonizeButton and OnColonizeAck both read it.
    /// </summary>
    private int mHeroIndexSelected;

    public UI_Colony_Data() {
    }

    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }

    public void Set_Button_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Base.Set_Button_Close(fun_target, fun_name, fun_par);
    }

    public void SetHero_Slot_Info(int index, int lv, int heroIcon_ID, bool isHaveHero)
    {
        Update_Base.SetHero_Slot_Info(index, lv, heroIcon_ID, isHaveHero);
    }

    public void SetHero_Button(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Base.SetHero_Button(index, fun_target, fun_name, fun_par);
    }

    public void SetHero_Info_Button(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Base.SetHero_Info_Button(index, fun_target, fun_name, fun_par);
    }

    public void SetHero_Model(int model_ID)
    {
        Update_Base.SetHero_Model(model_ID);
    }

    public void Set_None_Hero() {
        Update_Base.Set_None_Hero();
    }

    public void Set_GoColony_Button(GameObject fun_target, string fun_name, int fun_par) {
        Update_Base.Set_GoColony_Button(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// Display and Open are identical: they play the open sound and activate. Disappear only hides
    /// the panel, while Close destroys the object.
    /// </summary>
    public void Display()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
        gameObject.SetActive(true);
    }

    public void Disappear()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        gameObject.SetActive(false);
    }

    public void Open()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
        gameObject.SetActive(true);
    }

    public void Close()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        Destroy(gameObject);
    }

    /// <summary>
    /// Binding is by name, so renaming ClickColonizeButton or CloseSelf breaks these buttons
    /// without a compile error.
    /// </summary>
    public override void Initialize()
    {
        Set_GoColony_Button(gameObject, "ClickColonizeButton", 0);
        Set_Button_Close(gameObject, "CloseSelf", 0);
    }

    protected override void ShowImp() {
        gameObject.SetActive(true);

        UserInfoManager manager = GameManager.UserInfoMgr;
        int count = 0;
        // The slot index follows template order. A unit with a hero record gets both buttons bound
        // with its unit index as parameter, plus its level and head icon. Any other unit gets a
        // null method name with 0 and the empty state.
        foreach (ArmyInfo armyInfo in manager.LastUseCombatArmyTemplate) {
            ushort unitId = armyInfo.unitIndex.GetValue();
            UnitBaseInfo unitBaseInfo = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(unitId);
            Hero hero = null;
            if (manager.getHeroInfoByUnitIndex(unitId, out hero)) {
                SetHero_Button(count, gameObject, "ClickHeroButton", unitId);
                SetHero_Info_Button(count, gameObject, "ClickHeroInfoButton", unitId);
                SetHero_Slot_Info(count, hero.unitLevel.GetValue(), (int)unitBaseInfo.headIcon.GetValue(), true);
            } else {
                SetHero_Button(count, gameObject, null, 0);
                SetHero_Info_Button(count, gameObject, null, 0);
                SetHero_Slot_Info(count, 0, 0, false);
            }
            ++count;
        }
        // Slots past the end of the template are reset to empty. For example, a three-unit
        // template leaves slot 3 reset.
        for (; count < 4; ++count) {
            SetHero_Slot_Info(count, 0, 0, false);
        }

        // Requests model 0 after clearing the selection. Update_Base.SetHero_Model still switches
        // to the selected view and enables the colonize button, but with -1 selected a click sends
        // nothing.
        mHeroIndexSelected = -1;
        SetHero_Model(0);
    }

    protected override void HideImp() {
        gameObject.SetActive(false);
    }
    
    private void ClickHeroButton(int unitId) {
        // The unit index doubles as the model id for the preview.
        mHeroIndexSelected = unitId;
        SetHero_Model(unitId);
    }

    private void ClickHeroInfoButton(int unitId) {
    }

    private void ClickColonizeButton() {
        uint heroId;
        // Sends only when a positive unit index is selected and the user has a hero instance for
        // it. Otherwise the click does nothing.
        if (mHeroIndexSelected > 0
            && GameManager.UserInfoMgr.GetHeroInstanceIdByUnitIndex((ushort)(mHeroIndexSelected), out heroId)) {
            P_CZ_Colonize_Req reqPacket = new P_CZ_Colonize_Req();
            reqPacket.heroID.SetValue(heroId);
            GameManager.NetMgr.SendNetMessage(reqPacket, false, false);
        }
    }

    private void OnColonizeAck(ushort error) {
        // Zero means success: the panel closes, and a hint text formatted with the selected unit's
        // name is shown for 2 seconds. Any other code shows a fixed failure text.
        if (error == 0) {
            CloseSelf();
            UnitBaseInfo unitBase = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(mHeroIndexSelected);
            uint unitNameId = unitBase.name.GetValue();
            string unitName = DataReaderClassEx<TextInfo, String_UnitText_Reader>.getInstance().getInfo((int)unitNameId).content.GetValue();
            string message = string.Format(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(
                2035).content.GetValue(),
                unitName);
            GameManager._GMgr.ShowScreenErrorMessage(message, 2f);
        } else {
            GameManager._GMgr.ShowScreenErrorMessage("failed to colonize", 2f);
        }
    }
}
