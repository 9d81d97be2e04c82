/*
 * Declares one read-only integer Weight property that implementers must supply.
 */
namespace CustomRandom
{
    public interface IWeighted
    {
        int Weight{ get; }
    }
}
