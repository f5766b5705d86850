using System;

namespace Pro.Common
{
    /// <summary>
    /// The command of a running task: whoever started it sets IsCancel to stop it, and whoever
    /// shows it listens to ValueReported.
    /// </summary>
    public class TaskCommand
    {
        public bool IsCancel { get; set; }

        /// <summary>
        /// Raised with the value, the maximum and the message of each report.
        /// </summary>
        public event Action<int, int, string> ValueReported;

        public void ReportValue(int aValue, int aMax, string aMessage)
        {
            if (ValueReported != null)
            {
                ValueReported(aValue, aMax, aMessage);
            }
        }
    }
}
