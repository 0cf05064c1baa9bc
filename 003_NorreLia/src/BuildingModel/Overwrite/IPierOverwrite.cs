namespace BuildingModel.Overwrite
{
    /// <summary>
    /// A pier's design overwrite of any kind: general, simplified or uniform.
    /// </summary>
    public interface IPierOverwrite
    {
    }
}
