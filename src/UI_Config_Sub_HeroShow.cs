/*
 * Shows one slot of the battle lineup in one of three exclusive modes (hero info, vacant or
 * locked) by toggling three child panels. Show_Hero_Info looks up the hero's model prefab through
 * two data readers. It instantiates the model under Self on Self's layer and starts its idle
 * animation, which Update then advances every frame. Only one model instance is kept in Obj, and
 * showing another hero or switching to vacant destroys the previous one.
 */
using UnityEngine;

public class UI_Config_Sub_HeroShow : MonoBehaviour {
    public GameObject           Self;
    public GameObject           Obj;
    public Animation            Anime;
    public AnimController       animCtlr;
    public UILabel              Label_Name;
    public UILabel              Label_Level;
    public UISprite             Exp_Bar;
    public UILabel              Label_LockLevel;
    public UIButtonMessage_Plus Button;

    public int                  HeroID;

    public GameObject           Hero_MainInfo;
    public GameObject           Hero_Vancany;
    public GameObject           Hero_Lock;

    public bool                 FristOpen = true;

    public void Set_To_Main_Info()
    {
        Hero_MainInfo.SetActive(true);
        Hero_Vancany.SetActive(false);
        Hero_Lock.SetActive(false);
    }

    public void Set_To_Vancany()
    {
        // Destroys the slot's model so that a vacant slot shows no hero.
        if (Obj != null)
            Destroy(Obj);

        Hero_MainInfo.SetActive(false);
        Hero_Vancany.SetActive(true);
        Hero_Lock.SetActive(false);
    }

    public void Set_To_Lock()
    {
        Hero_MainInfo.SetActive(false);
        Hero_Vancany.SetActive(false);
        Hero_Lock.SetActive(true);
    }

    public void Show_Hero_Info(int ID, int level)
    {
        Label_Name.text = UI_Manager.getInstance().Get_UnitInfo_UnitName(ID);

        if (Obj != null)
            Destroy(Obj);

        HeroID = ID;

        // The hero's exclusive info gives a model id. The model info then gives the prefab name
        // and the vertical offset used below.
        inch.dramevo.HeroExclusiveInfo info = DataReaderClassEx<inch.dramevo.HeroExclusiveInfo, HeroExclusiveInfo_Reader>.getInstance().getInfo(ID);

        inch.dramevo.ModelBaseInfo modelInfo = DataReaderClassEx<inch.dramevo.ModelBaseInfo, ModelBaseInfo_Reader>.getInstance().getInfo(info.model.GetValue());
        string homeModelName = modelInfo.prefabName.GetValue();

        // Loads the prefab from "Unit/Heroes/" plus the prefab name. Obj is then parented under
        // Self so it moves with the slot.
        Obj = (GameObject)Instantiate(ResourceLoader.getInstance().Load("Unit/Heroes/" + homeModelName, ResourceLoader.ResType.prefab));
        Anime = Obj.animation;
        Obj.transform.parent = Self.transform;

        Obj.layer = Self.layer;
        // Only direct children are moved to Self's layer; deeper descendants keep their own layer.
        foreach (Transform child in Obj.transform)
        {
            if (null == child)
                continue;

            child.gameObject.layer = Self.layer;
        }

        // Y drops by 175 plus the model's OffsetY, so an OffsetY of 20 places the model at y =
        // -195.
        Obj.transform.localPosition = new Vector3(0, - 175 - modelInfo.OffsetY.GetValue(), 0);
        Obj.transform.localRotation = Quaternion.Euler(16, 159, 354);
        Obj.transform.localScale    = new Vector3(70f, 70f, 70f);


        // If the prefab has no AnimController, animCtlr stays null and Update does nothing.
        animCtlr = Anime.GetComponentInChildren<AnimController>();
        if (animCtlr != null)
            animCtlr.PlayFixedIdle(0);
    }

    public void Update()
    {
        if (animCtlr == null)
            return;
        animCtlr.UpdateAnim(Time.deltaTime);
    }

    public void Show_Hero_Level(int HeroNowExp , int HeroMaxExp)
    {
        // A maximum of 0 means there is no next level, so the label shows "MAX" and the bar is
        // full. Otherwise 30/120 gives a fill of 0.25.
        if(HeroMaxExp == 0)
        {
            Label_Level.text = "MAX";
            Exp_Bar.fillAmount = 1.0f;
        }
        else
        {
            Label_Level.text = HeroNowExp.ToString() + "/" + HeroMaxExp.ToString();
            Exp_Bar.fillAmount = (float)HeroNowExp / (float)HeroMaxExp;
        }
    }

    public void SetUnlock_Level(int level)
    {
        // Uses the same localized level prefix as the hero list, followed by the unlock level.
        Label_LockLevel.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, (int)ULTIMA_MACRO.USERINTERFACE_HERO_LEVEL) + level.ToString();
    }
}
