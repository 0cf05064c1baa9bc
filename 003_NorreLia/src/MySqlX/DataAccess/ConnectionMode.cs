/*
 * Four modes by position, Offline 0 to ReadWrite 3; Offline is the default.
 */
namespace MySqlX.DataAccess
{
internal enum ConnectionMode
{
  Offline,
  ReadOnly,
  WriteOnly,
  ReadWrite
}
}
