/*
 * Declares an empty class with no members in Reserved.
 */
namespace Reserved
{
    class ReservedStub
    {
    }
}
