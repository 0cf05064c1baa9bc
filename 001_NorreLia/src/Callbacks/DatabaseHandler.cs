/*
 * Delegate type for callbacks that each receive one Database instance to work with.
 */
using NorreLia.Application;

namespace Callbacks
{
    internal delegate void DatabaseHandler(Database database);
}
