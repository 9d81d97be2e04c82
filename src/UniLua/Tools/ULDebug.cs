/*
 * Sends Lua log and error messages through two reassignable static delegates, which the static
 * constructor points at Unity's Debug.Log and Debug.LogError.
 */
using UnityEngine;

namespace UniLua.Tools
{
    public class ULDebug
    {
        static ULDebug()
        {
            Log = NoAction;
            LogError = NoAction;
            Log = UnityEngine.Debug.Log;
            LogError = UnityEngine.Debug.LogError;
        }

        private static void NoAction(object msg)
        {
        }

        public static System.Action<object> Log;
        public static System.Action<object> LogError;

    }
}
