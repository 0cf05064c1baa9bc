/*
 * Lock kinds numbered from 1; a default 0 names neither lock.
 */
namespace MySqlX.Protocol.X
{
internal enum RowLock
{
  SharedLock = 1,
  ExclusiveLock = 2,
}
}
