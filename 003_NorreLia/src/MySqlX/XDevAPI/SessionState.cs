/*
 * Session states; Executing is 4, skipping 3, and Closed 0 is the default.
 */
namespace MySqlX.XDevAPI
{
  public enum SessionState
  {
    Closed = 0,
    Open = 1,
    Connecting = 2,
    Executing = 4
  }
}
