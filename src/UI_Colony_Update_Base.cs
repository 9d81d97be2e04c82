/*
 * Owns the colonize panel's widgets. Awake clones four hero slots into a grid and starts in the
 * no-selection state. The Set methods fill slots and bind buttons, and SetHero_Model swaps the 3D
 * preview. state1 and state2 are always toggled as an opposite pair, together with the colonize
 * button's color and collider.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Colony_Update_Base : MonoBehaviour
{
    public UIButtonMessage_Plus Button_Close;

    public GameObject Hero_Default;
    public UIGrid Hero_Grid;
    public GameObject state1;
    public GameObject state2;
    public UIButton GoColony_Btnc;
    public UIButtonMessage_Plus GoColony_Btn;

    public Transform Model_T;
    public GameObject Model3D;
    public Animation Anime;
    public AnimController animCtlr;

    /// <summary>
    /// Gets size 4, because static fields are initialized before any instance field, so Sub_Count
    /// is already set here.
    /// </summary>
    private UI_Colony_Sub[] hero_Sub = new UI_Colony_Sub[Sub_Count];

    private static int Sub_Count = 4;

    private void Awake() {
        hero_Sub.Initialize();
            
        for (int i = 0; i < Sub_Count; ++i) {
            // Names are two digits; for example, i = 3 gives "Hero_" + "0" + "3" = "Hero_03".
            GameObject sub = UI_Manager.CreateObject(Hero_Default, "Hero_" + (i / 10 % 10).ToString() + (i % 10).ToString(), Hero_Grid.transform);
            sub.SetActive(true);
            UI_Colony_Sub tmpsub = sub.GetComponent<UI_Colony_Sub>();
            hero_Sub[i] = tmpsub;

            Hero_Grid.repositionNow = true;
        }

        state1.SetActive(true);
        state2.SetActive(false);

        UI_Manager.SetButtonColorState(GoColony_Btnc, UI_Type_ButtonState.Disabled);
        // Turning off the collider, not only dimming the button, blocks clicks until a model is
        // set.
        GoColony_Btn.collider.enabled = false;
    }

    public void Set_Button_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
    }

    public void SetHero_Slot_Info(int index, int lv, int heroIcon_ID, bool isHaveHero) {
        // The level label is UI string 89 followed by the number. The icon sprite is the head icon
        // id with the middle suffix.
        hero_Sub[index].label_Lv.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + lv.ToString();
        hero_Sub[index].hero_icon.spriteName = UI_Manager.getInstance().Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, heroIcon_ID, UI_Type_SuffixType.Middle);
        hero_Sub[index].Set_State(isHaveHero);
    }

    public void SetHero_Button(int index, GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(hero_Sub[index].hero_button, fun_target, fun_name, fun_par);
    }

    public void SetHero_Info_Button(int index, GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(hero_Sub[index].hero_Info_button, fun_target, fun_name, fun_par);
    }

    public void SetHero_Model(int model_ID) {
        // Only one preview exists at a time; the old model is destroyed and its animation
        // references cleared before loading.
        if (Model3D != null) {
            Destroy(Model3D);
            Anime = null;
            animCtlr = null;
        }

        ModelBaseInfo model = DataReaderClassEx<ModelBaseInfo, ModelBaseInfo_Reader>.getInstance().getInfo(model_ID);
        if (model != null) {
            string model_path = model.prefabName.GetValue();
            // The path is "Unit/Heroes/" plus the prefab name, placed under Model_T with a fixed
            // position, rotation and uniform scale of 82.
            Model3D = UI_Manager.Set_UI_3DModel("Unit/Heroes/" + model_path, Model_T, new Vector3(300, -130, 250), Quaternion.Euler(16, 201, 365), new Vector3(82, 82, 82));
            Anime = Model3D.animation;
            animCtlr = Anime.GetComponentInChildren<AnimController>();
            if (animCtlr != null) {
                animCtlr.PlayFixedIdle(0);
            }
        } 

        // Runs even when no model info exists for model_ID, so the panel still switches view and
        // enables the colonize button.
        state1.SetActive(false);
        state2.SetActive(true);

        UI_Manager.SetButtonColorState(GoColony_Btnc, UI_Type_ButtonState.Enabled);
        GoColony_Btn.collider.enabled = true;
    }

    public void Update() {
        // Advances the preview animation by the frame time, only while a controller exists.
        if (animCtlr == null) return;

        animCtlr.UpdateAnim(Time.deltaTime);
    }

    public void Set_None_Hero() {
        if (Model3D != null) {
            Destroy(Model3D);
        }

        state1.SetActive(true);
        state2.SetActive(false);

        UI_Manager.SetButtonColorState(GoColony_Btnc, UI_Type_ButtonState.Disabled);
        GoColony_Btn.collider.enabled = false;
    }

    public void Set_GoColony_Button(GameObject fun_target, string fun_name, int fun_par) {
        UI_Manager.SetButtonFunction(GoColony_Btn, fun_target, fun_name, fun_par);
    }
}
