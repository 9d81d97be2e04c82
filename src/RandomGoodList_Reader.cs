/*
 * Lets the shared DataReaderClassEx machinery load RandomGoodList records from their config file,
 * keying each record by its id value.
 */
using inch.dramevo;

public class RandomGoodList_Reader : DataReaderClassEx<RandomGoodList, RandomGoodList_Reader>
{
    public RandomGoodList_Reader()
    {
    }

    protected override int getKey(RandomGoodList info)
    {
        return (int)info.id.GetValue();
    }

    public override string getLoadFileName()
    {
        return "/Config/RandomGoodList.dat";
    }
}
