namespace BuildingModel.Wrappers.CsiWrapper
{
    /// <summary>
    /// The story the non-typical reactions are shown for; the areas of a model whose tables carry
    /// no story column are put on it.
    /// </summary>
    public static class ViewReactionsNonTypical
    {
        public static string _currentStory;
    }
}
