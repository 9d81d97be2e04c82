/*
 * Drives the visible side of one placed unit: its transform, facing, scale animation, material
 * tints, health bar and skill range ring. The constructor caches the transform, Animation and
 * AnimController, and builds a BodyHandler that maps child names such as Body, Bottom, Root, Chest
 * and Invisible to transforms. It also sizes a collider box from model data. Per-frame methods
 * (updatePerformDir, UpdateScaleAni, healthBarTick) are called from outside and move toward
 * targets set by setPerformDir, SetScaleAnimation and ShowHPbar. AttachHealthBarToUnit creates the
 * bar and, for some units, the ring, so it has to run before the methods that use them.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class UnitPerformer
{
    /// <summary>
    /// Eight directions on the XZ plane in 45-degree steps, starting at +X and turning toward +Z.
    /// The 0.707 entries are about 1/√2, so the diagonals are roughly unit length. setPerformDir
    /// indexes this by the cast eDirection, so that value must lie in 0..7.
    /// </summary>
    static readonly UnityEngine.Vector3[] m_DirVectorArr =
        new UnityEngine.Vector3[] {
            new UnityEngine.Vector3(1, 0, 0),
            new UnityEngine.Vector3(0.707f, 0, 0.707f),
            new UnityEngine.Vector3(0, 0, 1),
            new UnityEngine.Vector3(-0.707f, 0, 0.707f),
            new UnityEngine.Vector3(-1, 0, 0),
            new UnityEngine.Vector3(-0.707f, 0, -0.707f),
            new UnityEngine.Vector3(0, 0, -1),
            new UnityEngine.Vector3(0.707f, 0, -0.707f)
        };
    private GameObject m_gameObject;

    private Material[] m_bodyMats = null;//存放Body节点上取到的Materials
    private Material[] m_bottomMats = null;

    private Color BodyMainColor = Color.white;
    private Color BottomMainColor = Color.white;
    private Color RootMainColor = Color.white;

    private BodyHandler m_bodyHandler;
    private Transform m_transform;
    private Animation m_animation = null;

	/// <summary>
	/// These flags make the original _Color of each part be read only on the first SetUnitColor
	/// call. Later calls can then restore that color after the red error tint, instead of
	/// re-reading the tint itself.
	/// </summary>
	private bool isSetBodyMainColor = false;
	private bool isSetBottomMainColor = false;
	private bool isSetRootMainColor = false;

	public bool IsShowHealth = false;
	private GameObject Health_Bar;
    protected GameObject SkillRangeRing = null;
    protected Material SkillRangeRingMat = null;

    /// <summary>
    /// Camp tints written to the _Camp shader property, attack and defence respectively, both with
    /// alpha 0.
    /// </summary>
    private static readonly Color AtkColor = new Color(0, 0.58f, 1, 0);
    private static readonly Color DefColor = new Color(0.894f, 0.282f, 0.22f, 0);

    private HealthBarController hpHandler = null;
	
	/// <summary>
	/// HBLifeSpan is the countdown healthBarTick runs down while the bar is shown. m_HBLifeTime is
	/// the value it resets to.
	/// </summary>
	float HBLifeSpan = 0.0f;
	float m_HBLifeTime = 2.0f;
    private float m_unitBaseScale = 1.0f;
    /// <summary>
    /// Packed as x = start scale, y = target scale, z = elapsed time, w = duration. The initial z
    /// of 1 exceeds w of 0, so UpdateScaleAni does nothing until SetScaleAnimation resets z.
    /// </summary>
    private Vector4 m_scaleAniValue = new Vector4(1, 1, 1, 0);

    private float m_ModelIdleHeight;
    CanPlacedUnit m_owner;
    AnimController m_animCtrl = null;
    public UnitPerformer( GameObject gameObject, CanPlacedUnit owner )
    {
        m_gameObject = gameObject;
        m_transform = gameObject.transform;
        m_animation = gameObject.animation ;
        m_animCtrl = gameObject.GetComponent<AnimController>();
        if (m_animCtrl != null)
            m_animCtrl.Init(owner);
        m_bodyHandler = new BodyHandler(m_gameObject);

        // setModelIdleHeight only needs the model ID, so it can run before m_owner is stored.
        // initUnitCollider reads m_owner, so it has to come after that assignment.
        setModelIdleHeight((ushort)owner.unitAttribute.ModelID);
        m_owner = owner;
        initUnitCollider();
    }

    private Vector3 m_Dir;

    private Bounds m_unitCollider;

    public Bounds UnitCollider
    {
        // The box keeps the size fixed at initUnitCollider, but its center is moved to the current
        // position on every read.
        get
        {
            m_unitCollider.center = getPosition();

            return m_unitCollider;
        }
    }

    public void initUnitCollider()
    {
        Vector3 unitSize = Vector3.zero;

        // Defence-flag units keep a zero-size box. Other units get idle height as Y and UnitVolume
        // as both X and Z, e.g. volume 2 and height 3 give a 2×3×2 box.
        if (m_owner.unitAttribute.unitsType != UnitsType_Enum.UnitsType_DefenceFlag)
        {
            unitSize.y = this.getModelIdleHeight();
            unitSize.x = this.m_owner.unitAttribute.UnitVolume;
            unitSize.z = unitSize.x;
        }
        
        m_unitCollider = new Bounds(this.getPosition(), unitSize);
    }

    public void setParent(Transform transform)
    {
        m_transform.parent = transform;
    }

    public Transform getParent()
    {
        return m_transform.parent;
    }

    public void setPosition(Vector3 vector)
    {
        m_transform.position = vector;
    }
    public Vector3 getPosition()
    {
        if (m_transform == null)
            return Vector3.zero;
        else
            return m_transform.position;
    }

    public float getModelIdleHeight()
    {
        return m_ModelIdleHeight;
    }

    public GameObject getGameObject()
    {
        return m_gameObject;
    }

    public Transform getTransform()
    {
        return m_transform;
    }

    public Animation getAnimation()
    {
        return m_animation;
    }

    public Vector3 getForwardVec()
    {
        if (m_transform == null) return Vector3.forward;
        return m_transform.forward;
    }

    public AnimController getAnimController()
    {
        return m_animCtrl;
    }

    public void setTransform(Transform transform)
    {
        m_transform = transform;
    }

    /// <summary>
    /// Idle height is the model's idleHeight times its scale, e.g. 2 × 1.5 = 3. If either field is
    /// empty, the value stays as it was, 0 on the first call.
    /// </summary>
    public void setModelIdleHeight( ushort ModelID )
    {
        ModelBaseInfo info = DataReaderClassEx<ModelBaseInfo, ModelBaseInfo_Reader>.getInstance().getInfo(ModelID);
        if (!info.idleHeight.GetValue().Equals(string.Empty))
        {
            if (!info.scale.GetValue().Equals(string.Empty))
            {
                float fIdleHeight = info.idleHeight.GetValue();
                float fScale = info.scale.GetValue();
                m_ModelIdleHeight = fIdleHeight * fScale;
            }
        }
    }

    public void setLocalScale( Vector3 localScale )
    {
        if (m_transform == null)
            return;
        m_transform.localScale = localScale;
    }

    public Vector3 getLocalScale()
    {
        if (m_transform == null)
            return Vector3.zero;
        return m_transform.localScale;
    }

    public BodyHandler getBodyHandler()
    {
        return m_bodyHandler;
    }

    private Vector3 m_targetDir = Vector3.zero;
    /// <summary>
    /// Only records the target direction; the rotation itself happens gradually in
    /// updatePerformDir.
    /// </summary>
    public void setPerformDir(GameGridN.eDirection dir)
    {
		m_targetDir = m_DirVectorArr[(int)dir];
    }

    public void updatePerformDir(float deltaTime)
    {
        if( m_transform == null )return;
        // Each call blends the current facing toward the target by the owner's rotation speed as a
        // fraction. At 0.2, every call covers 20% of the remaining angle, so the facing approaches
        // the target without a fixed end time.
        m_transform.forward = Vector3.Lerp(m_transform.forward, m_targetDir, m_owner.getRotSpeed());
    }

    /// <summary>
    /// 保存BODY节点的材质球
    /// </summary>
    public void StoreOriginMats()
    {
        // Captures the Body and Bottom material arrays for RecoverMaterial. A missing child leaves
        // its field null.
        GameObject m_Body = m_bodyHandler.GetGameObject("Body");
        GameObject m_Bottom = m_bodyHandler.GetGameObject("Bottom");
        if (m_Body != null)
        {
            m_bodyMats = m_Body.renderer.materials;//Materials返回的是一个Copy，所以只能取一次用
        }
        if (m_Bottom != null)
        {
            m_bottomMats = m_Bottom.renderer.materials;
        }
    }

    /// <summary>
    /// 恢复最初的模型材质球
    /// </summary>
    public void RecoverMaterial()
    {
        // Reads Length on the stored arrays, so StoreOriginMats must have run for any child that
        // exists here.
        GameObject m_Body = m_bodyHandler.GetGameObject("Body");
        GameObject m_Bottom = m_bodyHandler.GetGameObject("Bottom");
        if (m_Body != null)
        {
            if (m_bodyMats.Length > 0)
            {
                m_Body.renderer.materials = m_bodyMats;
            }
        }
        if (m_Bottom != null)
        {
            if (m_bottomMats.Length > 0)
            {
                m_Bottom.renderer.materials = m_bottomMats;
            }
        }
    }

    /// <summary>
    /// Returns true only when the Body child exists and has at least one material. Bottom and Root
    /// are tinted if present, but never affect the result. For each part, _Color becomes red when
    /// isDefenceErrColor is set, otherwise the color saved on first use. _Camp gets the attack or
    /// defence tint, and other side types leave _Camp unchanged.
    /// </summary>
    public bool SetUnitColor(SideTypeEnum type, bool isDefenceErrColor)
    {
        bool isSetSuccess = false;
        Material m_bodyMaters = null;
        Material m_bottomMaters = null;
        Material m_bottomObjMaters = null;
        Material m_rootMaters = null;
        string campColor = "_Camp";
        string rgbColor = "_Color";
        GameObject m_Body = m_bodyHandler.GetGameObject("Body");
        if (m_Body == null)
            return isSetSuccess;

        // foreach with an immediate break takes the first material. An empty array leaves the
        // variable null, which skips the Body tinting below.
        foreach (Material m in m_Body.renderer.materials)
        {
            m_bodyMaters = m;
            break;
        }

        foreach (Material m in m_Body.renderer.materials)
        {
            m_bottomMaters = m;
            break;
        }

        if (m_bodyMaters != null)
        {
            if (!isSetBodyMainColor)
            {
                isSetBodyMainColor = true;
                this.BodyMainColor = m_bottomMaters.GetColor(rgbColor);//保存自己的颜色
            }
            if (isDefenceErrColor)
            {
                m_bottomMaters.SetColor(rgbColor, new Color(1, 0, 0, 1));//如果是下防守区，且颜色错误（跟自己区域的颜色不同），则颜色置红
            }
            else
            {
                m_bottomMaters.SetColor(rgbColor, this.BodyMainColor);//设置回自身颜色
            }

            if (type == SideTypeEnum.SideType_Attack)
            {
                m_bodyMaters.SetColor(campColor, AtkColor);
            }
            else if (type == SideTypeEnum.SideType_Defence)
            {
                m_bodyMaters.SetColor(campColor, DefColor);
            }

            isSetSuccess = true;
        }

        GameObject m_Bottom = m_bodyHandler.GetGameObject("Bottom");
        if (m_Bottom != null && m_Bottom.renderer != null && m_Bottom.renderer.materials != null)
        {
            foreach (Material m in m_Bottom.renderer.materials)
            {
                m_bottomObjMaters = m;
                break;
            }

            if (m_bottomObjMaters != null)
            {

                if (!isSetBottomMainColor)
                {
                    isSetBottomMainColor = true;
                    BottomMainColor = m_bottomObjMaters.GetColor(rgbColor);
                }
                if (isDefenceErrColor)
                {
                    m_bottomObjMaters.SetColor(rgbColor, new Color(1, 0, 0, 1));
                }
                else
                {
                    m_bottomObjMaters.SetColor(rgbColor, BottomMainColor);
                }

                // Bottom's material is only given a camp tint when its shader declares _Camp. Root
                // never gets a camp tint.
                if (m_bottomObjMaters.HasProperty(campColor))
                {
                    if (type == SideTypeEnum.SideType_Attack)
                    {
                        m_bottomObjMaters.SetColor(campColor, AtkColor);
                    }
                    else if (type == SideTypeEnum.SideType_Defence)
                    {
                        m_bottomObjMaters.SetColor(campColor, DefColor);
                    }
                }
            }
        }

        GameObject m_Root = m_bodyHandler.GetGameObject("Root");
        if (m_Root != null && m_Root.renderer != null && m_Root.renderer.materials != null)
        {
            foreach (Material m in m_Root.renderer.materials)
            {
                m_rootMaters = m;
                break;
            }

            
            if (m_rootMaters != null)
            {
                if (!isSetRootMainColor)
                {
                    isSetRootMainColor = true;
                    RootMainColor = m_rootMaters.GetColor(rgbColor);
                }
                if (isDefenceErrColor)
                {
                    m_rootMaters.SetColor(rgbColor, new Color(1, 0, 0, 1));
                }
                else
                {
                    m_rootMaters.SetColor(rgbColor, RootMainColor);
                }
            }
        }

        return isSetSuccess;
    }

	/// <summary>
	/// Loads the blue bar for attackers or the red bar for defenders. Any other side type loads
	/// nothing, and no bar is made. The prefab is renamed before cloning, so the instance ends up
	/// named "HPBar_Blue(Clone)" or "HPBar_Red(Clone)", which is what ScaleHpbar searches for.
	/// </summary>
	public void AttachHealthBarToUnit(SideTypeEnum type)
    {
        HBLifeSpan = m_HBLifeTime;
        GameObject sourceObj = null;

        if (type == SideTypeEnum.SideType_Attack)
        {
            sourceObj = ResourceLoader.getInstance().Load("Efx/UI/HPBar_Blue", ResourceLoader.ResType.prefab) as GameObject;
            sourceObj.name = "HPBar_Blue";
        }
        else if (type == SideTypeEnum.SideType_Defence)
        {
            sourceObj = ResourceLoader.getInstance().Load("Efx/UI/HPBar_Red", ResourceLoader.ResType.prefab) as GameObject;
            sourceObj.name = "HPBar_Red";
        }

        // No new bar is created while IsShowHealth is already true.
        if (sourceObj != null && !IsShowHealth)
        {
            Health_Bar = GameObject.Instantiate(sourceObj) as GameObject;
            // Only heroes and bosses start with the bar visible; other units show it through
            // ShowHPbar.
            Health_Bar.SetActive(m_owner.IsHero || m_owner.IsBoss);
            hpHandler = Health_Bar.AddComponent<HealthBarController>();

            if (hpHandler != null)
            {
                // Ordinary units hide the level number, and units with UnitVolume above 1 get a
                // wider bar.
                if (!m_owner.IsHero && !m_owner.IsBoss && !m_owner.isSummonUnit)
                {
                    hpHandler.SetLvVisible(false);
                    if (m_owner.unitAttribute.UnitVolume > 1)
                        hpHandler.ExtendHealthBar(0.2f);
                }
                else
                {
                    // Outside the defence game state, heroes, bosses and summons also get a hidden
                    // skill range ring centered on the unit, plus a level label. In the defence
                    // state, their bar is hidden instead.
                    if (GameManager.GameState != GameStateEnum.GameState_GameDefence)
                    {
                        GameObject prefab = ResourceLoader.getInstance().Load("Unit/SkillRangeRing", ResourceLoader.ResType.prefab) as GameObject;
                        SkillRangeRing = GameObject.Instantiate(prefab) as GameObject;
                        SkillRangeRing.SetActive(false);
                        SkillRangeRingMat = SkillRangeRing.renderer.material;
                        SkillRangeRing.transform.parent = m_transform;
                        SkillRangeRing.transform.localPosition = Vector3.zero;

                        Health_Bar.transform.parent = m_transform;
                        hpHandler.SetLvVisible(true);
                        hpHandler.SetNum(m_owner.unitAttribute.UnitLevel);
                        hpHandler.ExtendHealthBar(0.2f);
                    }
                    else
                    {
                        Health_Bar.SetActive(false);
                    }
                }
                hpHandler.SetHealthRatio(1);
            }

            // A missing model entry yields a zero offset, and in that case the bar is not attached
            // to the unit here.
            Vector3 vPadding = GetHpBarFloatingPos(m_owner.unitAttribute.ModelID);
            if (vPadding != Vector3.zero)
            {
                AttachGameObjectToSocket(m_gameObject, Health_Bar, vPadding);
            }
        }
    }

    /// <summary>
    /// Offset is lossyScale.x times (0, idle height + 1, 0), plus hpBar fields divided by 100. With
    /// scale 2, idle height 3 and hpBarY 50, y = 2 × 4 + 0.5 = 8.5. Only the X component of the
    /// scale is used for all three axes.
    /// </summary>
    private Vector3 GetHpBarFloatingPos(int ModelID)
    {
        ModelBaseInfo info = DataReaderClassEx<ModelBaseInfo, ModelBaseInfo_Reader>.getInstance().getInfo(ModelID);
        if (info == null)
            return Vector3.zero;

        float fIdleHeight = info.idleHeight.GetValue();

        Vector3 v3 = Vector3.zero;
        v3.x = info.hpBarX.GetValue() / 100f;
        v3.y = info.hpBarY.GetValue() / 100f;
        v3.z = info.hpBarZ.GetValue() / 100f;

        Vector3 vPadding = new Vector3(0, m_ModelIdleHeight + 1f, 0);
        Vector3 scale = m_transform.lossyScale;
        vPadding.x = scale.x * vPadding.x + v3.x;
        vPadding.y = scale.x * vPadding.y + v3.y;
        vPadding.z = scale.x * vPadding.z + v3.z;
        return vPadding;
    }

    /// <summary>
    /// Finds the bar by its clone name among the unit's children, then multiplies its local scale
    /// and its world Y by the factor. For example, a bar at y = 4 with factor 1.5 moves to y = 6.
    /// </summary>
    public void ScaleHpbar(float newScale)
    {
        Transform tf = m_transform.FindChild("HPBar_Red(Clone)");
        if (tf != null)
        {
            tf.localScale = tf.localScale * newScale;
            Vector3 pos = tf.position;
            pos.y = pos.y * newScale;
            tf.position = pos;
        }
		
		tf = m_transform.FindChild("HPBar_Blue(Clone)");
        if (tf != null)
        {
            tf.localScale = tf.localScale * newScale;
            Vector3 pos = tf.position;
            pos.y = pos.y * newScale;
            tf.position = pos;
        }
    }

    public float UnitBaseScale
    {
        get
        {
            return m_unitBaseScale;
        }
        // Also sets the target scale, so the next SetScaleAnimation starts from this base value.
        set
        {
            m_unitBaseScale = value;
            m_scaleAniValue.y = m_unitBaseScale;
        }
    }

    /// <summary>
    /// The previous target becomes the start, and the new target is base × factor. For example,
    /// base 1 and factor 1.2 over 0.5 s animate 1 → 1.2. A factor of 1 or less, with an Animation
    /// present, also triggers the post-birth idle animation and the ready sound.
    /// </summary>
    public void SetScaleAnimation(float newScaleSize, float inTime)
    {
        m_scaleAniValue.x = m_scaleAniValue.y;
        m_scaleAniValue.y = UnitBaseScale * newScaleSize;
        m_scaleAniValue.z = 0;
        m_scaleAniValue.w = inTime;
        if (newScaleSize <= 1.0f && m_animation != null)
        {
            getAnimController().PlayIdleAfterBirth();
            m_owner.PlayReadyAudio();
        }
    }

    /// <summary>
    /// Eases in quadratically: scale = start + (target − start) × ratio². With 1 → 1.2 over 0.5 s,
    /// at 0.25 s the ratio is 0.5 and the scale is 1.05. Once elapsed time reaches the duration,
    /// the scale snaps to the target. A zero duration snaps on the first update.
    /// </summary>
    public void UpdateScaleAni()
    {
        if (m_scaleAniValue.z > m_scaleAniValue.w)
            return;

        m_scaleAniValue.z += Time.deltaTime;
        float scaleValue = 0;
        if (m_scaleAniValue.z < m_scaleAniValue.w)
        {
            float ratio = m_scaleAniValue.z / m_scaleAniValue.w;
            scaleValue = m_scaleAniValue.x + (m_scaleAniValue.y - m_scaleAniValue.x) * ratio * ratio;
        }
        else
        {
            scaleValue = m_scaleAniValue.y;
        }
        m_transform.localScale = new Vector3(scaleValue,scaleValue, scaleValue) ;
    }

    /// <summary>
    /// Actors flagged as not needing a bar are skipped. Hero and boss bar visibility is left as
    /// AttachHealthBarToUnit set it. The countdown restarts at 3 seconds. IsShowHealth is set even
    /// when no bar exists, and a true value stops AttachHealthBarToUnit from creating one.
    /// </summary>
    public void ShowHPbar()
    {
        ActorBase actorBase = m_owner as ActorBase;
        if (actorBase != null && !actorBase.NeedHpBar)
            return;
        float heaHPRatio = m_owner.unitAttribute.HP / m_owner.FullHp;

        if (Health_Bar != null && m_owner.healthState != HealthStateEnum.HealthState_Deading && hpHandler != null)
        {
            if (!m_owner.IsHero && !m_owner.IsBoss)
            {
                Health_Bar.SetActive(true);
            }
            hpHandler.SetHealthRatio(heaHPRatio);
            HBLifeSpan = 3.0f;
        }
        IsShowHealth = true;
    }

    /// <summary>
    /// The object is placed at socket position plus the offset before parenting, so the offset is
    /// in world space. When bFollowZ is set and a Chest child exists, the object also faces the
    /// chest's forward.
    /// </summary>
    public bool AttachGameObjectToSocket(GameObject Socket, GameObject AttachingObject, Vector3 Padding, bool bFollowZ)
    {
        GameObject m_ChestSkeleton = m_bodyHandler.GetGameObject("Chest");
        AttachingObject.transform.position = Socket.transform.position + Padding;
        AttachingObject.transform.parent = Socket.transform;

        if (bFollowZ && m_ChestSkeleton != null)
            AttachingObject.transform.forward = m_ChestSkeleton.transform.forward;

        return true;

    }

    public bool AttachGameObjectToSocket(GameObject Socket, GameObject AttachingObject, Vector3 Padding)
    {
        AttachingObject.transform.position = Socket.transform.position + Padding;
        AttachingObject.transform.parent = Socket.transform;

        return true;
    }
    public bool AttachGameObjectToSocket(string SocketName, GameObject AttachingObject, Vector3 Padding)
    {
        GameObject m_Socket = m_bodyHandler.GetGameObject(SocketName);
        AttachingObject.transform.position = m_Socket.transform.position + Padding;
        AttachingObject.transform.parent = m_Socket.transform;

        return true;
    }
    public void setActive(bool enable)
    {
        if (m_gameObject == null)
            return;
        m_gameObject.SetActive(enable);
    }

    /// <summary>
    /// Reports the object's own active flag, not whether its parents are active.
    /// </summary>
    public bool isActive()
    {
        return m_gameObject.activeSelf;
    }

    /// <summary>
    /// Requires AttachHealthBarToUnit to have created the bar.
    /// </summary>
    public void setHealthBar(bool enable)
    {
        Health_Bar.SetActive(enable);
        IsShowHealth = enable;
    }

    /// <summary>
    /// Counts down while the bar is shown. Once the countdown ends, or whenever IsShowHealth is
    /// false, an active bar is hidden and the countdown resets to m_HBLifeTime. After ShowHPbar (3
    /// s) with 0.5 s ticks, the bar hides on the seventh tick. A hero bar left active at creation
    /// is hidden on the first tick unless ShowHPbar ran.
    /// </summary>
    public void healthBarTick(float DeltaTime)
    {
        if (IsShowHealth && HBLifeSpan > 0)
        {
            HBLifeSpan -= DeltaTime;
        }
        else
        {
            if (Health_Bar != null && Health_Bar.activeSelf)
            {
                Health_Bar.SetActive(false);
                IsShowHealth = false;
                HBLifeSpan = m_HBLifeTime;
            }
        }
    }
	
	private bool mVisible = true;
	/// <summary>
	/// The flag is stored even when the model has no Invisible child to toggle.
	/// </summary>
	public void setVisible(bool visible)
	{
		mVisible = visible;
		GameObject g = m_bodyHandler.GetGameObject("Invisible");
		if(g != null)
			g.SetActive(mVisible);
	}
	
	public bool isVisible()
	{
		return mVisible;
	}

    /// <summary>
    /// 设置技能范围显示
    /// </summary>
    public void SetSkillRangeRingRadius(bool flagShow, float MaxR, float MinR)
    {
        SkillRangeRing.SetActive(flagShow);
        float extendR = m_owner.unitAttribute.UnitVolume * 0.5f;
        SkillRangeRingMat.SetFloat("_MoveAreaSize", MaxR * 2 + extendR);
        SkillRangeRingMat.SetFloat("_MoveAreaMinSize" ,  MinR > 1? MinR * 2 + extendR : 0);
    }

    /// <summary>
    /// Name lookup over the whole hierarchy, inactive children included, built once. If children
    /// share a name, the one found later wins. Children added after construction are not found.
    /// </summary>
    public struct BodyHandler
    {
        private Dictionary<string, Transform> bodyMap;
        public BodyHandler(GameObject obj)
        {
            bodyMap = new Dictionary<string, Transform>();
            Transform[] trans = obj.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in trans)
            {
                bodyMap[child.name] = child;
            }
        }

        public GameObject GetGameObject(string name)
        {
            Transform t = GetTransform(name);
            return t != null ? t.gameObject : null;
        }

        public Transform GetTransform(string name)
        {
            Transform result = null;
            return bodyMap.TryGetValue(name, out result) ? result : null;
        }

    }
}
