/*
 * Runs the woven method inside a System.Transactions scope at the attribute's isolation level.
 * OnEntry opens a Required scope and keeps it in the per-call tag, OnSuccess completes it, and
 * OnExit disposes it, so a call that throws ends uncompleted and rolls back.
 */
using System.Transactions;
using PostSharp.Aspects;

namespace Vallalin.Core.Aspect.Transaction
{
    public class TransactionAspect : OnMethodBoundaryAspect
    {
        private readonly IsolationLevel _isolationLevel;

        public TransactionAspect(IsolationLevel isolationLevel)
        {
            _isolationLevel = isolationLevel;
        }

        public override void OnEntry(MethodExecutionArgs args)
        {
            args.MethodExecutionTag = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = _isolationLevel });
        }

        public override void OnSuccess(MethodExecutionArgs args)
        {
            ((TransactionScope)args.MethodExecutionTag).Complete();
        }

        public override void OnExit(MethodExecutionArgs args)
        {
            ((TransactionScope)args.MethodExecutionTag).Dispose();
        }
    }
}
