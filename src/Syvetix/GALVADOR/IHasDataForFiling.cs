/*
 * Exposes one read-only flag saying whether an object has filing data.
 */
namespace Syvetix.GALVADOR
{
    public interface IHasDataForFiling
    {
        bool HasDataForFiling { get; }
    }
}
