using System;

namespace RalneZa
{
    public enum LogType
    {
        Information,
        Warning,
        Error
    }

    /// <summary>
    /// Hands every message on to the main window's output pane.
    /// </summary>
    public static class Logger
    {
        public static event Action<string, LogType> MessageAdded;

        public static void AddOutputMessage(string message, LogType type)
        {
            if (MessageAdded != null)
            {
                MessageAdded(message, type);
            }
        }
    }
}
