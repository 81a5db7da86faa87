/*
 * Two-level logging contract that LogAspect instantiates by type and NLogLogger implements.
 */
namespace Vallalin.Core.CrossCuttingConcerns.Logging
{
    public interface ILoggerService
    {
        void Info(string message);
        void Error(string message);
    }
}
