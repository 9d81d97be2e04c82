/*
 * Reads UI_InterfaceInfo records from /Config/UI_InterfaceInfo.dat through the base reader, keyed
 * by each record's id converted to int.
 */
using inch.dramevo;

public class UI_InterfaceInfo_Reader : DataReaderClassEx<UI_InterfaceInfo, UI_InterfaceInfo_Reader>
{
    public UI_InterfaceInfo_Reader() : base()
    {
        
    }

    protected override int getKey(UI_InterfaceInfo info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/UI_InterfaceInfo.dat";
    }
}
