/*
 * Declares an internal class with no members in this namespace.
 */
namespace SelbeFen.Clases
{
    class Pagos
    {
    }
}
