/*
 * Builds five rows from a template under a grid, then each frame moves any row that drifts past
 * the camera by the full height of the five rows. This lets a fixed set of rows cover an endlessly
 * scrolling list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_Build_Store_Update_Gounds : MonoBehaviour
{
    private static int Length = 5;
    private GameObject[] List = new GameObject[Length];

    public GameObject Bak;
    public UIGrid Grid;
    public Transform CamTrans;

    void Awake()
    {
        List.Initialize();
        GameObject Object = null;

        for (int i = 0; i < Length; i++)
        {
            // Names use two digits: i = 3 gives "List_03".
            Object = UI_Manager.CreateObject(Bak, "List_" + ((i / 10 % 10).ToString() + (i % 10).ToString()), Grid.transform);
            Object.SetActive(true);
            List[i] = Object;
            Grid.repositionNow = true;
        }
    }

    void Update()
    {
        for (int i = 0; i < Length; i++)
        {
            // The visible window runs from one cell above the camera to four cells below it.
            // Example: with cellHeight 100 and camera y 0, a row at 150 jumps to -350.
            if (List[i].transform.localPosition.y > CamTrans.localPosition.y + (Grid.cellHeight * 1))
                List[i].transform.localPosition = new Vector3(List[i].transform.localPosition.x, List[i].transform.localPosition.y - (Grid.cellHeight * Length), List[i].transform.localPosition.z);

            if (List[i].transform.localPosition.y < CamTrans.localPosition.y - (Grid.cellHeight * 4))
                List[i].transform.localPosition = new Vector3(List[i].transform.localPosition.x, List[i].transform.localPosition.y + (Grid.cellHeight * Length), List[i].transform.localPosition.z);
        }
    }
}
