/*
 * Operating system kinds; Unknown is 0 and so the default value.
 */
namespace MySqlX.DataAccess
{
  internal enum OS
  {
    Unknown,
    Windows,
    Linux,
    MacOS
  }
}
