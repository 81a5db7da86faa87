/*
 * Runs the marked method inside a TransactionScope that is opened on entry and kept in
 * MethodExecutionTag between the three hooks.
 */
using System;
using System.Transactions;
using PostSharp.Aspects;

namespace Vallalin.Zalverex.Business.BusinessAspect.Postsharp
{
    [Serializable]
    public class DbTransactionScopeAspect : OnMethodBoundaryAspect
    {
        public override void OnEntry(MethodExecutionArgs args)
        {
            args.MethodExecutionTag = new TransactionScope();
        }

        /// <summary>
        /// Only a normal return reaches Complete, so an exception leaves the scope uncompleted.
        /// </summary>
        public override void OnSuccess(MethodExecutionArgs args)
        {
            ((TransactionScope)args.MethodExecutionTag).Complete();
        }

        /// <summary>
        /// Runs after success or after an exception; disposing a scope that was never completed
        /// rolls its work back.
        /// </summary>
        public override void OnExit(MethodExecutionArgs args)
        {
            ((TransactionScope)args.MethodExecutionTag).Dispose();
        }
    }
}
