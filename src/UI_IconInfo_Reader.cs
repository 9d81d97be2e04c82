/*
 * Keys each UI_IconInfo record by its id as an int for DataReaderClassEx and names the config file
 * to read.
 */
using inch.dramevo;

public class UI_IconInfo_Reader : DataReaderClassEx<UI_IconInfo, UI_IconInfo_Reader>
{
    public UI_IconInfo_Reader() : base()
    {
        
    }

    protected override int getKey(UI_IconInfo info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/UI_IconInfo.dat";
    }
}
