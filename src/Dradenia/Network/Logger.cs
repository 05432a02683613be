using UnityEngine;

namespace Dradenia.Network
{
    public class Logger
    {
        public static void LogMessage(string message)
        {
            // Goes to Unity's log as an info message, not a warning or an error.
            Debug.Log(message);
        }
    }
}
