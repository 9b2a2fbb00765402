namespace Demo.Helpers
{
    /// <summary>
    /// A control that follows colour mode and language changes.
    /// </summary>
    internal interface IAbleChangeProperties
    {
        void SetColors();
        void Localize();
    }
}
