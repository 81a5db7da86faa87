/*
 * Logs calls of the woven method through a logger that is built by reflection from the configured
 * type. On entry it writes the call's text, and on an exception it writes the text followed by the
 * exception. MethodText renders the call, and Log sends it to Error or Info according to the
 * message type the attribute sets for each event.
 */
using System;
using System.Linq;
using PostSharp.Aspects;
using Vallalin.Core.CrossCuttingConcerns.Logging;

namespace Vallalin.Core.Aspects.Postsharp.LogAspects
{
    public class LogAspect : OnMethodBoundaryAspect
    {
        private readonly Type _loggerType;
        private readonly MessageType _entryMessageType;
        private readonly MessageType _exceptionMessageType;

        public LogAspect(Type loggerType, MessageType entryMessageType, MessageType exceptionMessageType)
        {
            _loggerType = loggerType;
            _entryMessageType = entryMessageType;
            _exceptionMessageType = exceptionMessageType;
        }

        public override void OnEntry(MethodExecutionArgs args)
        {
            Log(_entryMessageType, MethodText(args));
        }

        public override void OnException(MethodExecutionArgs args)
        {
            Log(_exceptionMessageType, MethodText(args) + " " + args.Exception);
        }

        private static string MethodText(MethodExecutionArgs args)
        {
            // Pairs parameters with arguments by position, and concatenation turns a null argument
            // into nothing; a call to Save gives, for example, Shop.ProductManager.Save(id=5,
            // name=).
            var parameters = args.Method.GetParameters().Select((p, i) => p.Name + "=" + args.Arguments[i]);
            return args.Method.DeclaringType.FullName + "." + args.Method.Name + "(" + string.Join(", ", parameters) + ")";
        }

        private void Log(MessageType messageType, string message)
        {
            // A new logger is created for every message, so the type needs a public parameterless
            // constructor and must implement ILoggerService, or the cast throws.
            var logger = (ILoggerService)Activator.CreateInstance(_loggerType);
            if (messageType == MessageType.Error)
            {
                logger.Error(message);
            }
            else
            {
                logger.Info(message);
            }
        }
    }
}
