/*
 * A single banner for a finished quest, achievement or colonization event. setdate or SetData
 * fills the title and info labels, and Set_Star turns on up to three stars. moveout plays a sound,
 * slides the banner and starts a timed hide. movedown shifts the banner one slot lower when a
 * newer banner arrives.
 */
using UnityEngine;
using System.Collections;

public class UI_Quest_Complete_Sub : MonoBehaviour {

    public UISprite Background;
    public UILabel Title;
    public UILabel Info;
    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;
    public TweenAlpha alpha;
    public TweenPosition move;
    public TweenScale scale;
    
    public void moveout()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_MissonComplete, 1f);
        move.from = Background.transform.localPosition;
        // Slides the banner 330 units to the right of where it is now.
        move.to = new Vector3(Background.transform.localPosition.x+330, Background.transform.localPosition.y, Background.transform.localPosition.z);
        UI_Manager.PlayTween(move, true, true);
        StartCoroutine(Hide_Animtion());
    }
    public void movedown()
    {
        move.from = Background.transform.localPosition;
        // Moves the banner 125 units down from its current position, the step used each time a
        // newer banner appears above it.
        move.to = new Vector3(Background.transform.localPosition.x, Background.transform.localPosition.y - 125, Background.transform.localPosition.z);
        UI_Manager.PlayTween(move,true,true);
    }
    public void setdate(UI_Quest_Complete_SubData data)
    {
        // Mode 1 is a quest and mode 2 an achievement; the two differ only in the info string. Any
        // other mode leaves both labels unchanged.
        if (data.mode == 1)
        {
            // NGUI colour tags: the name takes one colour, the suffix string another, and each
            // "[-]" closes a colour.
            Title.text = "[EB5E09]" + data.name + "[-][563202]" + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 4050) +"[-]";
            Info.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 4052);
        }
        if (data.mode == 2)
        {
            Title.text = "[EB5E09]" + data.name + "[-][563202]" + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 4050) + "[-]";
            Info.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 4053);
        }
    }
    /// <summary>
    /// Stars are only ever switched on. Values outside 1 to 3 change nothing, and stars already
    /// shown stay visible.
    /// </summary>
    public void Set_Star(int star)
    {
        switch(star)
        {
            case 1:
                Star1.SetActive(true);
                break;
                case 2:
                Star1.SetActive(true);
                Star2.SetActive(true);
                break;
                case 3:
                Star1.SetActive(true);
                Star2.SetActive(true);
                Star3.SetActive(true);
                break;
        }
    }
    
    
	public void SetData(int heroType, bool beTerminated, bool hasReward) {
		string name = string.Format("[EB5E09]{0}[-][563202]", UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Unit_Text, heroType));
		// The format string depends on beTerminated, and the coloured hero name fills its first
		// placeholder.
		string format = DataReaderClassEx<inch.dramevo.TextInfo, String_Interface_Reader>.getInstance().getInfo(beTerminated ? 2320 : 2319).content.GetValue();
		// The final "[-]" closes the colour tag that was left open at the end of name.
		this.Title.text = string.Format(format, name) + "[-]";
		// With no reward the info label is blank.
		this.Info.text = hasReward ? UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 4052) : string.Empty;
	}

    /// <summary>
    /// About 4.1 seconds after moveout the labels are gone: 3.5 s, then the scale and alpha tweens,
    /// then 0.6 s more.
    /// </summary>
    public System.Collections.IEnumerator Hide_Animtion()
    {
        yield return new WaitForSeconds(3.5f);
        UI_Manager.PlayTween(scale, true, true);
        UI_Manager.PlayTween(alpha, true, true);
        StartCoroutine(Hide_Label());
    }
    public IEnumerator Hide_Label()
    {

        yield return new WaitForSeconds(0.6f);
        Title.gameObject.SetActive(false);
        Info.gameObject.SetActive(false);
    }
}
public class UI_Quest_Complete_SubData
{
    public int mode;/*1=quest   2=achive*/
    public string name;
}
