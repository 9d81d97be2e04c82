/*
 * Builds a fixed pool of Length row objects under a UIGrid. Each frame it moves rows that have
 * drifted too far above or below the camera to the other end, so a short pool can cover a long
 * scroll. Length must be set before Awake, because it sizes the pool.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Update_Gounds : MonoBehaviour {

    #region private Variable

    private GameObject[] List;
    #endregion

    #region public Variable

    public GameObject Bak;
    public int Length;
    public UIGrid Grid;
    public Transform CamTrans;

    #endregion

    #region private Function

    private void Awake()
    {
        List = new GameObject[Length];
        List.Initialize();
        GameObject Temp = null;
        for (int i = 0; i < Length; i++)
        {
            // Names use the last two digits of the index; for example, 7 gives List_07 and 123
            // gives List_23.
            Temp = UI_Manager.CreateObject(Bak,("List_"+(((i/10)%10).ToString()+(i%10).ToString())),Grid.transform);
            Temp.SetActive(true);
            List[i] = Temp;
            Grid.repositionNow = true;
        }
    }

    private void Update()
    {
        for (int i = 0; i < Length; i++)
        {
            // Rows more than one cell above the camera move down by the pool's full height, and
            // rows more than four cells below move up by the same amount. For example, with
            // cellHeight 100, Length 5 and the camera at 0, a row at y 120 moves to -380.
            if (List[i].transform.localPosition.y > CamTrans.localPosition.y + Grid.cellHeight * 1)
            {
                List[i].transform.localPosition = new Vector3(List[i].transform.localPosition.x, List[i].transform.localPosition.y-(Grid.cellHeight * Length), List[i].transform.localPosition.z);
            }
            if (List[i].transform.localPosition.y < CamTrans.localPosition.y - Grid.cellHeight * 4)
            {
                List[i].transform.localPosition = new Vector3(List[i].transform.localPosition.x, List[i].transform.localPosition.y +  (Grid.cellHeight * Length), List[i].transform.localPosition.z);
            }
        }
   }
    #endregion
}
