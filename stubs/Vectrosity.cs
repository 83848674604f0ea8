// Stand-in for the Vectrosity line-drawing library: only its namespace, which statistikScript names
// in a using directive and does not otherwise use.
namespace Vectrosity
{
    internal static class Namespace { }
}
