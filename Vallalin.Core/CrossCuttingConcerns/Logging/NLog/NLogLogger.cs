/*
 * Sends both ILoggerService levels to a single static NLog logger named after this class, which
 * every instance shares.
 */
using NLog;

namespace Vallalin.Core.CrossCuttingConcerns.Logging.NLog
{
    public class NLogLogger : ILoggerService
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        public void Info(string message)
        {
            _logger.Info(message);
        }

        public void Error(string message)
        {
            _logger.Error(message);
        }
    }
}
