namespace Setup.Wizard2
{
    /// <summary>
    /// The conversions RadioChoicePage offers; each name is also the wizard parameter that enables
    /// its option. NONE captions the group box.
    /// </summary>
    internal enum commandType
    {
        NONE,
        PIPE,
        OVAL,
        DOVE,
        PIPECHAIN
    }
}
