/*
 * Loads UI_ButtonInfo entries from the config file and keys each by its id, cast to int, for
 * lookup through getInstance().getInfo.
 */
using inch.dramevo;

public class UI_ButtonInfo_Reader : DataReaderClassEx<UI_ButtonInfo, UI_ButtonInfo_Reader>
{
    public UI_ButtonInfo_Reader() : base()
    {
        
    }

    protected override int getKey(UI_ButtonInfo info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/UI_ButtonInfo.dat";
    }
}
