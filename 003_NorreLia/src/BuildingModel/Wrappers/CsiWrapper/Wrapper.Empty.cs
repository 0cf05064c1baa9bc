namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
    }
}
