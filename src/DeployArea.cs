/*
 * Shows and sizes the ground markers that outline where units may be deployed in attack and
 * defence battles, and flashes a warning when a finger lifts outside the attack area. InitData
 * must run first. It reads the game state and battle type, picks the attack or defence rectangle,
 * hands the attack rectangle to the kill-zone manager, and creates the light, blink, grid, ring
 * and mist prefabs as children. RescaleAtkAreaSize and RescaleDefAreaSize then stretch those
 * meshes to the rectangle and move them into place. In defence, Update fades the grid material in
 * and out as the selection ring is shown or dismissed.
 */
using UnityEngine;

public class DeployArea : MonoBehaviour
{
    public GameObject DeployLight;
    public GameObject DeployAreaBlink;

    public GameObject DefDeployLight;
    public GameObject DefDeployAreaBlink;

    public GameObject SelectionRing;
    public GameObject GridGreen;

    public GameObject[] SmallAnimalObjects;

    public GameObject MistObject;

	/// <summary>
	/// Seconds left in the error blink. DeployErrorBlink sets it to 1 and Update counts it down by
	/// frame time.
	/// </summary>
	private float timeBlink;

	private GameObject mAtkBaseLight;		// 前景发光物
	private GameObject mAtkBlink;			// 经过按压的部件

	private GameObject defBaseLight;
	private GameObject defBlink;

	private GameObject nowSelectionRing;
	private GameObject mGridObject;

    private GameObject defMistObject;

    Vector3[] mAreaBoardVertices;
    Vector3[] mGridVertices;

    /// <summary>
    /// Default attack corners on the ground plane, used until AttackArea overwrites them. The
    /// setter writes y = 0 for both corners.
    /// </summary>
    private Vector3 boundingAreaMin = new Vector3(13.23107f, -1, -0.4486589f);
    private Vector3 boundingAreaMax = new Vector3(18.97873f, 0, 11.51876f);

    private Vector3 defenceBoundingAreaMin = new Vector3(25.02121f, -1, -0.07082558f);
    private Vector3 defenceBoundingAreaMax = new Vector3(35.00277f, 0f, 11.5306f);

	private int stateShow = 0;
	private GameStateEnum stateValue;
	private SelectionRingController ringController;

	/// <summary>
	/// Treats the Rect's x and y as the centre, and its y as world z. For example, Rect(20, 6, 10,
	/// 12) gives min (15, 0, 0) and max (25, 0, 12).
	/// </summary>
	public Rect AttackArea {
		set {
			boundingAreaMin = new Vector3(value.x - value.width*0.5f, 0, value.y - value.height*0.5f);
			boundingAreaMax = new Vector3(value.x + value.width*0.5f, 0, value.y + value.height*0.5f);
		}
	}

	/// <summary>
	/// Same centre-based conversion as AttackArea, but for the defence corners.
	/// </summary>
	public Rect DefenceArea {
		set {
			defenceBoundingAreaMin = new Vector3(value.x - value.width*0.5f, 0, value.y - value.height*0.5f);
			defenceBoundingAreaMax = new Vector3(value.x + value.width*0.5f, 0, value.y + value.height*0.5f);
		}
	}

	private bool flagShowGrid;
	public bool FlagShowGrid
	{
		get{ return flagShowGrid;}
		set{ 
			// Only a real change restarts the fade. Showing starts it from 0.1 and Update raises
			// it to 1; hiding starts it from 0.99 and Update lowers it to 0. Either way, a fade
			// already in progress jumps to the start of the new one.
			if(flagShowGrid == value) return;
			flagShowGrid = value;
			if(flagShowGrid) gridAlphaValue = 0.1f;
			else gridAlphaValue = 0.99f;
		}

	}
	private float gridAlphaValue = 0f;
    /// <summary>
    /// Base grid line widths set by RescaleDefAreaSize. Update multiplies them by the current
    /// alpha, so the lines thin out as the grid fades.
    /// </summary>
    float mColLnWidth;
    float mRowLnWidth;
	Material gridMat;
	Material blinkMatA;
	Material blinkMatB;

    /// <summary>
    /// Snaps every vertex to plus or minus col/2 and row/2 by the sign of its x and z, so a quad
    /// centred on the origin becomes col by row. Mathf.Sign returns 1 for 0, so a zero coordinate
    /// goes to the positive edge.
    /// </summary>
    private void SetSizeScale(MeshFilter m, float col, float row)
    {
        Vector3[] vertices = m.mesh.vertices;
        for (int i = 0, end = vertices.Length; i < end; i++)
        {
            vertices[i].x = Mathf.Sign(vertices[i].x) * 0.5f * col;
            vertices[i].z = Mathf.Sign(vertices[i].z) * 0.5f * row;
        }
        m.mesh.vertices = vertices;
        m.mesh.RecalculateBounds();
    }
    private void SetAreaBoardSize(MeshFilter m, float col, float row)
    {
        // Caches the untouched vertices on the first call, so later calls scale from the original
        // shape rather than from an already scaled one. This assumes the same mesh is passed each
        // time.
        if (mAreaBoardVertices == null)
        {
            mAreaBoardVertices = m.mesh.vertices;
        }
        Vector3[] vertices = m.mesh.vertices;
        for (int i = 0, end = vertices.Length; i < end; i++)
        {
            float xv = mAreaBoardVertices[i].x;
            float zv = mAreaBoardVertices[i].z;
            // Inner vertices (either coordinate under 0.45) are pushed to edges inset by 0.2 in x
            // and 0.1 in z; the others are simply multiplied. With col 10 and row 12, a vertex at
            // (0.3, -0.5) becomes (4.8, -5.9).
            if (Mathf.Abs(xv) < 0.45f || Mathf.Abs(zv) < 0.45f)
            {
                vertices[i].x = Mathf.Sign(xv) * (0.5f * col - 0.2f);
                vertices[i].z = Mathf.Sign(zv) * (0.5f * row - 0.1f);
            }
            else
            {
                vertices[i].x = xv * col;
                vertices[i].z = zv * row;
            }
        }
        m.mesh.vertices = vertices;
        m.mesh.RecalculateBounds();
    }

    /// <summary>
    /// Needs both attack objects, which InitData creates only in the attack state and only when
    /// both prefabs are assigned.
    /// </summary>
    public void SetAtkDeployAreaPos(Vector3 newPos)
    {
        mAtkBaseLight.transform.position = newPos;
        mAtkBlink.transform.position = newPos;
    }
    public void SetDefDeployAreaPos(Vector3 newPos)
    {
        if (defMistObject != null)
        {
            // Sets a local position, relative to this object, which InitData places at the world
            // origin.
            defMistObject.transform.localPosition = newPos;
        }
    }
    public void SetMistObjectEnable(bool enabled)
    {
        if (defMistObject != null)
        {
            defMistObject.SetActive(enabled);
        }
    }

    private KillZoneManager mKillZoneMgr;

    public void InitData(KillZoneManager kzMgr)
    {
        mKillZoneMgr = kzMgr;
        // Moving this object to the origin lets child positions set later in world space line up
        // with the area corners.
        this.transform.position = Vector3.zero;

        timeBlink = 0f;


        // The bounds are built from the default or current attack corners; RescaleAtkAreaSize
        // later moves them onto the drawn deploy area.
        boundingArea = new Bounds(Vector3.zero, Vector3.zero);
        boundingArea.SetMinMax(this.boundingAreaMin, this.boundingAreaMax);

        stateValue = GameManager.GameState;

        if (MistObject != null && stateValue == GameStateEnum.GameState_GameDefence)
        {
            // Mist is created only for defence, so the mist setters do nothing in attack.
            defMistObject = (GameObject)GameObject.Instantiate(MistObject);
            defMistObject.transform.parent = this.transform;
            defMistObject.transform.position = Vector3.zero;
        }

        UserInfoManager mgr = GameManager.UserInfoMgr;
        int lv;
        if (stateValue == GameStateEnum.GameState_GameAttack)
        {
            Rect defAtkArea;
            switch (GameAttack.battleType)
            {
                // Duel uses the player's own castle level and PvP uses the defender's castle
                // defence level. Both take the width from the PvP table with a fixed depth of 12.
                case BattleType.Duel:
                    lv = (int)mgr.CastleLv;
                    defAtkArea = new Rect((float)BuildingInfoSpot.GetDefLvAtkAreaPos(lv), 0f,
                                            (float)BuildingInfoSpot.GetDefLvAtkAreaWidth(lv, (int)BattleType.PvP), 12f);
                    
                    break;

                case BattleType.PvP:
                    lv = (int)mgr.DefCastleDefLevel;
                    defAtkArea = new Rect((float)BuildingInfoSpot.GetDefLvAtkAreaPos(lv), 0f,
                                            (float)BuildingInfoSpot.GetDefLvAtkAreaWidth(lv, (int)BattleType.PvP), 12f);
                    break;

                case BattleType.Instance:
                    inch.dramevo.InstanceBaseInfoC instance = DataReaderClassEx<inch.dramevo.InstanceBaseInfoC, InstanceBaseInfoC_Reader>.getInstance().getInfo((int) GameWorldmap.NowInstanceID);
                    // Takes the rectangle's x from the instance's attackRegionHeight field and its
                    // width from attackRegionWidth.
                    defAtkArea = new Rect(instance.attackRegionHeight.GetValue(), 0f, instance.attackRegionWidth.GetValue(), 12f);

                    break;

                case BattleType.Tutorial:
                    defAtkArea = new Rect(0f, 0f,
                                            (float)BuildingInfoSpot.GetDefLvAtkAreaWidth(1, (int)BattleType.PvP), 12f);
                    
                    break;

                case BattleType.Arena:
                    {
                        defAtkArea = new Rect(10, 0, 36, 12);
                    }
                    break;
                // Unknown battle types get an empty rectangle, which collapses the attack bounds
                // to a point.
                default:
                    defAtkArea = new Rect(0, 0, 0, 0);
                    break;
            }

            // The kill-zone manager receives the Rect as built, before AttackArea reinterprets it
            // as a centre.
            mKillZoneMgr.SetSpawnRect(defAtkArea);
            this.AttackArea = defAtkArea;



            if (DeployLight != null)
            {
                mAtkBaseLight = Instantiate(DeployLight) as GameObject;
                mAtkBaseLight.transform.parent = this.transform;
            }

            if (DeployAreaBlink != null)
            {
                mAtkBlink = Instantiate(DeployAreaBlink) as GameObject;
                mAtkBlink.transform.parent = this.transform;
            }
        }

        if (stateValue == GameStateEnum.GameState_GameDefence)
        {
            // Only PvP defence of the player's own base and arena defence replace the default
            // defence corners; other defence types keep the field initialisers.
            if (GameAttack.battleType == BattleType.PvP
                && GameDefence.DefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_DEF)
            {
                lv = (int)GameManager.UserInfoMgr.DefenceLevel;
                Rect defences = new Rect(GameDefence.DefAreaXOffset + (float)BuildingInfoSpot.GetDefLvDefAreaPos(lv, (int)BattleType.PvP), 0f,
                                            (float)BuildingInfoSpot.GetDefLvDefAreaWidth(lv, (int)BattleType.PvP), 12);

                this.DefenceArea = defences;
            }
            else if (GameDefence.DefenceType == UI_Defense_Data.DEFENSE_TYPE.DT_ARENA)
            {
                Rect defArea = new Rect(10, 0, 15, 12);
                this.DefenceArea = defArea;
            }

            if (DeployLight != null)
            {
                // Defence reuses the attack light field for its own light, so SetAtkLightEnable
                // and RescaleDefAreaSize both act on this object.
                mAtkBaseLight = Instantiate(DeployLight) as GameObject;
                mAtkBaseLight.transform.parent = this.transform;
            }
            if (GridGreen != null)
            {
                mGridObject = Instantiate(GridGreen) as GameObject;
                mGridObject.transform.parent = this.transform;
            }
            if (SelectionRing != null)
            {
                nowSelectionRing = Instantiate(SelectionRing) as GameObject;
                nowSelectionRing.transform.parent = this.transform;
                nowSelectionRing.transform.position = Vector3.zero;
                // SetupSelectionRing and DismissSelectionRing rely on this controller and on the
                // ring object.
                ringController = nowSelectionRing.GetComponentInChildren<SelectionRingController>();
            }


        }
    }

    public void SetAtkLightEnable(bool enabled)
    {
        mAtkBaseLight.SetActive(enabled);
    }
    public void RescaleAtkAreaSize(Rect newAtkArea)
    {
        // Here x is taken as the left edge and shifted to the centre before the centre-based
        // setter runs. For example, Rect(10, 0, 36, 12) gives centre x 28, min (10, -6) and max
        // (46, 6).
        newAtkArea.x += newAtkArea.width * 0.5f;
        this.AttackArea = newAtkArea;


        float xValue = boundingAreaMax.x - boundingAreaMin.x;
        float zValue = boundingAreaMax.z - boundingAreaMin.z;

        // The x is the area's centre and the z is its max edge. With the example above, pos is
        // (28, 0, 6).
        Vector3 pos = new Vector3(boundingAreaMin.x + xValue * 0.5f, 0, boundingAreaMin.z + zValue);

        if (mAtkBaseLight != null)
        {
            // Expects at least two MeshFilters in child order: the first is the light quad and the
            // second is the board edge mesh.
            MeshFilter[] mt = mAtkBaseLight.GetComponentsInChildren<MeshFilter>();
            SetSizeScale(mt[0], xValue, zValue);
            SetAreaBoardSize(mt[1], xValue, zValue);
            mAtkBaseLight.transform.position = pos;
        }
        if (mAtkBlink != null)
        {
            MeshFilter[] mt = mAtkBlink.GetComponentsInChildren<MeshFilter>();
            SetSizeScale(mt[0], xValue, zValue);
            // The blink materials are read through the renderer of each MeshFilter's GameObject.
            blinkMatA = mt[0].renderer.material;
            blinkMatB = mt[1].renderer.material;
            mAtkBlink.transform.position = pos;
        }
        // Taps are tested against the drawn area, which covers the spawn rect.
        boundingArea = new Bounds(pos, new Vector3(xValue, 0, zValue));
    }
    public void RescaleDefAreaSize(Rect newDefArea)
    {
        // Unlike the attack version, x is not shifted, so Rect.x must already be the centre.
        this.DefenceArea = newDefArea;

        float xValue = defenceBoundingAreaMax.x - defenceBoundingAreaMin.x;
        float zValue = defenceBoundingAreaMax.z - defenceBoundingAreaMin.z;

        // Places the meshes at the max x and max z corner. For example, Rect(30, 6, 10, 12) gives
        // min (25, 0, 0), max (35, 0, 12) and pos (35, 0, 12).
        Vector3 pos = new Vector3(defenceBoundingAreaMin.x + xValue, 0, defenceBoundingAreaMax.z);

        if (mAtkBaseLight != null)
        {
            MeshFilter[] mt = mAtkBaseLight.GetComponentsInChildren<MeshFilter>();
            SetSizeScale(mt[0], xValue, zValue);
            SetAreaBoardSize(mt[1], xValue, zValue);
            mAtkBaseLight.transform.position = pos;
        }

        // Writes the backing field directly, so the setter's alpha restart is skipped and the grid
        // is not faded.
        this.flagShowGrid = false;
        if (mGridObject != null)
        {
            MeshFilter m = mGridObject.GetComponentInChildren<MeshFilter>();
            if (mGridVertices == null)
            {
                // Keeps the original grid vertices so that repeated rescales multiply the base
                // shape, as SetAreaBoardSize does.
                mGridVertices = m.mesh.vertices;
            }
            Vector3[] v = m.mesh.vertices;
            for (int i = 0, end = v.Length; i < end; i++)
            {
                v[i].x = mGridVertices[i].x * xValue;
                v[i].z = mGridVertices[i].z * zValue;
            }
            m.mesh.vertices = v;
            m.mesh.RecalculateBounds();

            // Renderer.material gives this renderer its own material instance, so the shader
            // values below affect only this grid.
            gridMat = mGridObject.GetComponentInChildren<MeshRenderer>().material;
            gridMat.SetFloat("_Row", zValue);
            gridMat.SetFloat("_Col", xValue);
            // Line width is 0.003 divided by a tenth of the size, with that tenth floored at 1. A
            // depth of 12 gives 0.003 / 1.2 = 0.0025; a width of 8 gives 0.003 / 1 = 0.003.
            zValue *= 0.1f;
            if (zValue < 1f) zValue = 1f;
            mRowLnWidth = 0.003f / zValue;
            gridMat.SetFloat("_RowLineWidth", mRowLnWidth);
            xValue *= 0.1f;
            if (xValue < 1f) xValue = 1f;
            mColLnWidth = 0.003f / xValue;
            gridMat.SetFloat("_ColLineWidth", mColLnWidth);
            mGridObject.transform.position = pos;
        }
    }

    private void DeployErrorBlink(int fingerIndex, Vector2 fingerPos)
    {
        // Ignores zero positions and any state other than attack. A blink starts only when the ray
        // misses the area and no blink is already running.
        if (fingerPos == Vector2.zero) return;
        if (stateValue != GameStateEnum.GameState_GameAttack) return;

        Ray ray = Camera.main.ScreenPointToRay(fingerPos);
        Bounds b = boundingArea;
        if (!b.IntersectRay(ray) && timeBlink <= 0) this.timeBlink = 1f;
    }

	private void Blink(float duration)
	{
		if(timeBlink <= 0f) timeBlink += duration;
	}

    private Bounds boundingArea;

    void OnEnable()
    {
        // Subscribes and unsubscribes in the matching OnEnable and OnDisable, so no finger-up
        // handler remains while this object is disabled.
        InputManager.OnFingerUp += DeployErrorBlink;
    }
    void OnDisable()
    {
        InputManager.OnFingerUp -= DeployErrorBlink;
    }

    #region Check Ring
    public void SetupSelectionRing(Vector3 position, float moveRadius, float viewRadius)
    {
        if(!nowSelectionRing.gameObject.activeSelf) nowSelectionRing.SetActive(true);

        nowSelectionRing.transform.position = position;
        // Passes diameters: the move radius plus 3, doubled, and the view radius doubled. A move
        // radius of 5 gives 16.
        ringController.SetupMe((moveRadius + 3f )* 2f, viewRadius*2);

		FlagShowGrid = true;
    }
    public void DismissSelectionRing()
    {
        // The early return stops RestMe and the grid hide from running twice in a row.
        if (!nowSelectionRing.activeSelf) return;

        nowSelectionRing.SetActive(false);
        ringController.RestMe();
		FlagShowGrid = false;
    }

	void Update()
	{
		// The blink countdown runs in every state; the grid fade below runs only in defence, where
		// gridMat has been set by RescaleDefAreaSize.
		if(timeBlink > 0f) timeBlink -= Time.deltaTime;
		if(GameManager.GameState != GameStateEnum.GameState_GameDefence) return;

		if(gridAlphaValue > 0f && !flagShowGrid)
		{ 
			// Alpha changes by 2 per second, so a full fade takes about half a second. It is
			// clamped so it never leaves the 0 to 1 range.
			gridAlphaValue -= Time.deltaTime * 2;
			if(gridAlphaValue < 0f) gridAlphaValue = 0f;
			gridMat.SetFloat("_AlphaValue", gridAlphaValue);
            gridMat.SetFloat("_ColLineWidth", mColLnWidth * gridAlphaValue);
            gridMat.SetFloat("_RowLineWidth", mRowLnWidth * gridAlphaValue);
		}
		else if(gridAlphaValue < 1f && flagShowGrid)
		{
			gridAlphaValue += Time.deltaTime * 2;
			if(gridAlphaValue > 1f) gridAlphaValue = 1f;
			gridMat.SetFloat("_AlphaValue", gridAlphaValue);
            gridMat.SetFloat("_ColLineWidth", mColLnWidth * gridAlphaValue);
            gridMat.SetFloat("_RowLineWidth", mRowLnWidth * gridAlphaValue);
		}

	}

    #endregion
}
