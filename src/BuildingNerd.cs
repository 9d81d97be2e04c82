/*
 * Drives one worker unit between its bed and a building slot. MoveTo and TeleportTo record the
 * target, and MoveTo's flag is applied on the next Update. Update compares the position with the
 * NavMeshAgent destination: arriving at work hides the walker and spawns a separate working
 * instance at the slot, while arriving home after BackToBed hides it and sets Idle.
 * FlagChangeStatus is true only for a frame in which Update changed the status, so observers must
 * poll it every frame.
 */
using UnityEngine;

public class BuildingNerd : MonoBehaviour
{
    private GameObject fromObject;
    private GameObject toObject;
    private GameObject nerdWorkingObject;
    private GameBuildingSlot workSlot;

    private int nerdIndex;
    /// <summary>
    /// Found lazily with GetComponentInChildren the first time movement is needed, since Awake
    /// leaves it null.
    /// </summary>
    private NavMeshAgent nma;
    private bool flagHaveMoveTarget;
    private bool flagMoveTo;

    public NerdStatus nowStatus;
    /// <summary>
    /// Cleared at the start of every Update, so it reports only changes made in that frame.
    /// </summary>
    private bool flagChangeStatus;

    private string workAniName = "Ani_Worker_Skill_01";
    private string moveAniName = "Ani_Worker_Run_01";
    private string idleAniName = "Ani_Worker_Lose_01";
    private string skillAniName = "Ani_Worker_Skill_01";

    public GameBuildingSlot WorkSlot
    {
        get { return workSlot; }
    }
    public int NerdIndex
    {
        get { return nerdIndex; }
        set { nerdIndex = value; }
    }
    public GameObject WorkPlace
    {
        get 
        {
            if (workSlot != null)
            {
                return workSlot.gameObject;
            }
            return null; 
        }
    }
    public bool FlagChangeStatus
    {
        get { return flagChangeStatus; }
    }

    void Awake()
    {
        nowStatus = NerdStatus.Idle;
        nma = null;

        animation.Play(moveAniName);
        workSlot = null;
    }

    public BuildingDetailType_Enum GetWorkBuildingType()
    {
        if (workSlot != null)
        {
            return workSlot.BuildingPt.BuildingTypeCode;
        }
        return BuildingDetailType_Enum.BuildingDType_None;
    }

    /// <summary>
    /// Both work getters dereference workSlot without a check, so they are valid only while the
    /// nerd has a slot.
    /// </summary>
    public int GetWorktime()
    {
        return workSlot.BuildingPt.WorkRemainTime;
    }

    public float GetWorktimeRate()
    {
        return workSlot.BuildingPt.WorkRate;
    }

    void Update()
    {
        flagChangeStatus = false;
        // BackToBed keeps toObject, so this arrival check also runs on the way home; before the
        // agent exists no arrival is detected.
        if (toObject != null && nma != null)
        {
            // Arrival uses a 0.2 margin past the stopping distance; with stoppingDistance 0.5 the
            // nerd arrives within 0.7 units.
            if (Vector3.Distance(transform.position, nma.destination) < nma.stoppingDistance + 0.2f)
            {
                if (nowStatus == NerdStatus.MoveToWork)
                {
                    nma.enabled = false;

                    // 顯示工作精靈
					gameObject.SetActive(false);

					// The working animation is a separate instance under the same parent, so this
					// walker stays hidden until BackToBed destroys the instance and reactivates
					// it.
					nerdWorkingObject = (GameObject)(Instantiate((GameObject)(ResourceLoader.getInstance().Load("Unit/SimpleUnit/Worker_Nerding", ResourceLoader.ResType.prefab))));
                    nerdWorkingObject.transform.parent = transform.parent;
					nerdWorkingObject.transform.position = workSlot.gameObject.transform.position;
                    nowStatus = NerdStatus.Working;

                    flagChangeStatus = true;
                }
                else if (nowStatus == NerdStatus.BackToBed)
                {
                    // 當精靈走到床邊時，隱藏此精靈
                    gameObject.SetActive(false);
                    nowStatus = NerdStatus.Idle;

                    flagChangeStatus = true;
                }
            }
        }

        if (flagHaveMoveTarget)
        {
            if (nma == null)
            {
                nma = GetComponentInChildren<NavMeshAgent>();
            }

            nma.transform.position = fromObject.transform.position;
            nma.enabled = true;
            nma.destination = toObject.transform.position;
            flagHaveMoveTarget = false;
            nowStatus = NerdStatus.MoveToWork;
            flagChangeStatus = true;
        }

        if (flagMoveTo)
        {
            if (nma == null)
            {
                nma = GetComponentInChildren<NavMeshAgent>();
            }
            // Reactivates the object in case it was hidden at home or at work before steering the
            // agent.
            gameObject.SetActive(true);
            nma.enabled = true;
            if (toObject != null)
            {
                nma.destination = toObject.transform.position;
                Debug.Log("Move to pos: " + (toObject.transform.position).ToString());
            }
            flagMoveTo = false;
            nowStatus = NerdStatus.MoveToWork;
            flagChangeStatus = true;
        }
    }

    /// <summary>
    /// Clears the slot and sends the agent home; if SetDestination fails the agent is warped onto
    /// the home position instead.
    /// </summary>
    public void BackToBed(Transform home)
    {
        gameObject.SetActive(true);
        if (nerdWorkingObject != null)
        {
            Destroy(nerdWorkingObject);
        }
        workSlot = null;
        if (nma != null)
        {
            nma.enabled = true;
            if (!nma.SetDestination(home.position))
            {
                nma.Warp(home.position);
            }
        }
        animation.CrossFade(moveAniName);
        nowStatus = NerdStatus.BackToBed;
    }

    /// <summary>
    /// Only records the request; the agent is started by the next Update, which also re-enables the
    /// object.
    /// </summary>
    public void MoveTo(GameObject endObject, GameBuildingSlot buildSlot)
    {
        workSlot = buildSlot;
        flagMoveTo = true;
        toObject = endObject;
        nowStatus = NerdStatus.MoveToWork;
    }

    /// <summary>
    /// Skips walking and places the working instance at endObject directly. The instance is
    /// parented under wayPt's parent, or under this nerd's parent when wayPt is null.
    /// </summary>
    public void TeleportTo(GameObject endObject, GameBuildingSlot buildSlot, Transform wayPt)
    {
        // Activated first so the child agent lookup and Warp act on an active hierarchy, then
        // hidden again once the working instance is placed.
        gameObject.SetActive(true);
        toObject = endObject;
        if (nma == null)
        {
            nma = gameObject.GetComponentInChildren<NavMeshAgent>();
        }
        if (wayPt != null)
        {
            nma.Warp(wayPt.position);
        }
		nerdWorkingObject = (GameObject)(Instantiate((GameObject)(ResourceLoader.getInstance().Load("Unit/SimpleUnit/Worker_Nerding", ResourceLoader.ResType.prefab))));
        nerdWorkingObject.transform.parent = wayPt != null ? wayPt.parent : transform.parent;
        nerdWorkingObject.transform.position = endObject.transform.position;
		gameObject.SetActive(false);
        nowStatus = NerdStatus.Working;
        workSlot = buildSlot;
    }
}
