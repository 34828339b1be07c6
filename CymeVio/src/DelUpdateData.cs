/*
 * Declares a callback signature that takes no arguments and returns a bool.
 */
namespace CymeVio
{
    internal delegate bool DelUpdateData();
}
