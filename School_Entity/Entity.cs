/*
 * Declares an empty public class whose only member is a parameterless constructor that does
 * nothing.
 */
namespace School_Entity
{
    public class Entity
    {
        public Entity()
        {
        }
    }
}
