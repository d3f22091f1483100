/*
 * Declares an internal class with no members in this namespace.
 */
namespace School_Entity
{
    class Entity2013
    {
    }
}
