// Stand-in for Furion's Furion.DependencyInjection.ITransient (Furion is not served here): the marker
// interface by which Furion registers a class as a transient service.
namespace Furion.DependencyInjection;

public interface ITransient
{
}
