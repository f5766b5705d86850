namespace ServiceHost
{
    /// <summary>
    /// The program's log: Print is a log4net logger, written to the console.
    /// </summary>
    public class LogManager
    {
        private static readonly LogManager instance = new LogManager();

        public log4net.ILog Print { get; private set; }

        private LogManager()
        {
            log4net.Config.BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(LogManager).Assembly));
            Print = log4net.LogManager.GetLogger(typeof(LogManager));
        }

        public static LogManager GetInstance()
        {
            return instance;
        }
    }
}
