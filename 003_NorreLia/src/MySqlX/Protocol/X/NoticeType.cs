/*
 * Notice kinds numbered from 1, so a default 0 matches none.
 */
namespace MySqlX.Protocol.X
{
internal enum NoticeType
{
  Warning = 1,
  SessionVariableChanged = 2,
  SessionStateChanged = 3,
}
}
