/*
 * Checks roles on method entry: it throws a SecurityException unless the current thread principal
 * is in at least one role listed in authorizations.
 */
using System;
using System.Linq;
using System.Security;
using System.Threading;
using PostSharp.Aspects;

namespace Vallalin.Zalverex.Business.Aspects.Postsharp
{
    [Serializable]
    public class AuthorizeAspect : OnMethodBoundaryAspect
    {
        public string[] authorizations { get; set; }

        public override void OnEntry(MethodExecutionArgs args)
        {
            // Any over an empty array is false, so an empty list refuses every call.
            if (!authorizations.Any(role => Thread.CurrentPrincipal.IsInRole(role)))
            {
                throw new SecurityException("Bu İşlem İçin Yetkiniz Bulunmamaktadır.");
            }
        }
    }
}
