/*
 * Interface with one method that receives a JEvent to handle.
 */
namespace JokerEvent
{
    //
    // 新手引导代码结构拦截
    //
    public interface JokerEventListener
    {
        void ProcessJokerEvent(JEvent evt);
    }
}
