/*
 * Moves one townsperson between idling and walking. After a random wait it enables its
 * NavMeshAgent toward a target from the Revenuer given to Init, and cross-fades to the run clip.
 * It returns to a random idle clip on arrival or when its movement budget runs out. Update
 * branches on the agent's enabled flag; Awake turns that flag off, so each citizen begins by
 * waiting, and Init must run before that wait ends.
 */
using UnityEngine;

public class Citizen : MonoBehaviour
{
    public CitizenStatus mStatus;

    /// <summary>
    /// 缓存 Transform.
    /// </summary>
    private Transform mCacheTransform;
    /// <summary>
    /// 缓存 Animation.
    /// </summary>
    private Animation mCachedAnimation;

    /// <summary>
    /// 动画列表.
    /// </summary>
    private readonly string[] mAnimList = new string[3] { "Ani_NPC_A_Idle_01", "Ani_NPC_A_Idle_02", "Ani_NPC_A_Run_01" };

    private NavMeshAgent nma;
    /// <summary>
    /// y: 最大待机时间.
    /// </summary>
    private Vector2 waitTime;
    /// <summary>
    /// y: 最大移动距离.
    /// </summary>
    private Vector2 moveDistance;

    private Revenuer mMgr;

    /// <summary>
    /// 取一个随机的待机动画.
    /// </summary>
    private string GetRandomIdleAnim()
    {
        // Integer Random.Range excludes the upper bound, so only entries 0 and 1 can be picked and
        // the run clip is never returned.
        return mAnimList[Random.Range(0, 2)];
    }

    private void Awake()
    {
        mStatus = CitizenStatus.Idle1;
        mCacheTransform = transform;
        mCachedAnimation = animation;
        mCachedAnimation.Play(mAnimList[(int)mStatus]);
        nma = GetComponentInChildren<NavMeshAgent>();
        nma.enabled = false;
        waitTime = new Vector2(0, Random.Range(0, 3));
        moveDistance = new Vector2(0, 1500 + Random.Range(0, 1500));
    }

    public void Init(Revenuer r, Vector3 pos)
    {
        mMgr = r;
        mCacheTransform.position = pos;
    }

    private void Update()
    {
        if (nma.enabled)
        {
            // Arrival counts once the remaining distance is within stopping distance plus one
            // frame's speed, e.g. 0.5 + 3 = 3.5 units.
            if (Vector3.Distance(mCacheTransform.position, nma.destination) <= nma.stoppingDistance + nma.speed)
            {
                nma.enabled = false;
                mCachedAnimation.CrossFade(GetRandomIdleAnim(), 1f);
                waitTime = new Vector2(0, 5 + Random.Range(0, 3));
                return;
            }
            // The budget grows by speed per frame, not per second, so a 1500 to 2999 budget at
            // speed 3 ends after about 500 to 1000 frames whatever the frame rate.
            moveDistance.x += nma.speed;
            if (moveDistance.x > moveDistance.y)
            {
                moveDistance.x = 0;
                nma.enabled = false;
                waitTime = new Vector2(0, 5 + Random.Range(0, 3));
                mStatus = CitizenStatus.Idle1;
                mCachedAnimation.CrossFade(GetRandomIdleAnim(), 1f);
            }
            return;
        }
        if (waitTime.x <= waitTime.y)
        {
            waitTime.x += Time.deltaTime;
            if (waitTime.x > waitTime.y)
            {
                nma.enabled = true;
                nma.destination = mMgr.GetRandomTarget();
                // Speed is 2.0 to 3.4, from integers 20..34 scaled by 0.1.
                nma.speed = Random.Range(20, 35) * 0.1f;
                mStatus = CitizenStatus.Moving;
                mCachedAnimation.CrossFade(mAnimList[(int)mStatus], 1f);
                moveDistance.y = 1500 + Random.Range(0, 1500);
            }
        }
    }
}
