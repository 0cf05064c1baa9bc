namespace BuildingModel.Assignments
{
    /// <summary>
    /// Class that defines the Frame Load Assignment that will appear as a sub-node
    /// in the Project Tree.
    /// </summary>
    public class FrameLoadAssignment
    {
    }
}
