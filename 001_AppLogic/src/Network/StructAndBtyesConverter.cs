/*
 * Declares an empty internal converter class with no members.
 */
namespace Network
{
    class StructAndBtyesConverter
    {
    }
}
