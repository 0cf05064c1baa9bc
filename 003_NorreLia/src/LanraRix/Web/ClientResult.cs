namespace Lanrarix.Web
{
    /// <summary>
    /// What a client request hands to its ClientAction. Nothing reads a member of it yet.
    /// </summary>
    public class ClientResult
    {
    }
}
