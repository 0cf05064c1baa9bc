/*
 * Event data holding a message, an action kind and a result object. All three are set in the
 * constructor and cannot be changed afterwards.
 */
namespace Lanrarix.Web;
public class WorkingEventArgs {
    public WorkingEventArgs(string message, WorkingEventAction action, object result) {
        Result = result;
        Message = message;
        Action = action;
    }
    public object Result { get; private set; }
    public string Message { get; private set; }
    public WorkingEventAction Action { get; private set; }
}
