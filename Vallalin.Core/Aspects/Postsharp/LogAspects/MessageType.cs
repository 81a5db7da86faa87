/*
 * Chooses LogAspect's logger call: Error goes to Error, and Info goes to Info.
 */
namespace Vallalin.Core.Aspects.Postsharp.LogAspects
{
    public enum MessageType
    {
        Info,
        Error
    }
}
