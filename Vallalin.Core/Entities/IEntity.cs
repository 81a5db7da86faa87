/*
 * Marker interface that repository type parameters must implement.
 */
namespace Vallalin.Core.Entities
{
    public interface IEntity
    {
    }
}
