/*
 * Declares Entity2014, an internal class with no fields, properties or methods.
 */
namespace School_Entity
{
    class Entity2014
    {
    }
}
