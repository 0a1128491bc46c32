namespace TorriNix.Wpf.Styles
{
    /// <summary>
    /// A set of style resources: the common one or one colour scheme.
    /// </summary>
    internal interface IThemeResources
    {
    }
}
