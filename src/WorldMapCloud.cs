/*
 * Moves the cloud between MoveTargetPos entries by progress in steps of ten, where progress p maps
 * to index p / 10 + 1. SetNewProgress snaps to the entry for the previous progress and, if the
 * tens digit changed, starts a glide to the new entry. lastInstanceProgress is static, so every
 * cloud shares it.
 */
using UnityEngine;

public class WorldMapCloud : MonoBehaviour {

    public Vector3[] MoveTargetPos;
    public float MoveSpeed = 1;
    private bool flagMove = false;
    private int fromIndex;
    private int toIndex;

    private Transform tm;

    private static int lastInstanceProgress = 1;

    public void SetNewProgress(int newProgress){
        // For example, going from 15 to 32 gives fromIndex 2 and toIndex 4; the cloud snaps to
        // entry 2 and glides toward entry 4.
        if(newProgress / 10 != lastInstanceProgress / 10){
            fromIndex = lastInstanceProgress / 10 + 1;
            toIndex = newProgress / 10 + 1;

            if(fromIndex < 0){
                fromIndex = 0;
            }

            if(toIndex > MoveTargetPos.Length - 1){
                toIndex = MoveTargetPos.Length - 1;
            }

            flagMove = true;
        }

        if(tm == null){
		    tm = transform;
        }

        // Uses the old progress, unclamped, so MoveTargetPos needs more than lastInstanceProgress
        // / 10 + 1 entries.
        tm.position = MoveTargetPos[lastInstanceProgress / 10 + 1];
        lastInstanceProgress = newProgress;
    }

	void Update () {
		if(Input.GetKeyUp(KeyCode.Insert)){
            int temp_newprogress = lastInstanceProgress - 10;
            if(temp_newprogress < 0){
                temp_newprogress = 0;
            }
            SetNewProgress(temp_newprogress);
		}

		if(Input.GetKeyUp(KeyCode.Home)){
            int temp_newprogress = lastInstanceProgress + 10;
            // The cap keeps newProgress / 10 + 1 at most Length − 1. For example, with 6 entries
            // the cap is 40, which gives index 5.
            if(temp_newprogress > (MoveTargetPos.Length-2) * 10){
                temp_newprogress = (MoveTargetPos.Length-2) * 10;
            }
            SetNewProgress(temp_newprogress);
		}

        if(flagMove){
            Vector3 t_vec3 = MoveTargetPos[toIndex] - tm.position;
            float t_distance = t_vec3.magnitude;
            t_vec3.Normalize();

            if(tm == null){
                tm = transform;
            }
            // Each frame's step is capped at MoveSpeed world units, not scaled by deltaTime. The
            // glide ends once the remaining distance is within 0.01.
            if(t_distance > MoveSpeed){
                t_distance = MoveSpeed;
            }
            if(t_distance > 0.01f){
                tm.position += t_vec3 * t_distance;
            }
            else
            {
                flagMove = false;
            }
        }

	}
}
