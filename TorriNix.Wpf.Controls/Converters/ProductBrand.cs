/*
 * Product families, with None first and so the enum's default value.
 */
namespace TorriNix.Wpf.Controls.Converters
{
    public enum ProductBrand
    {
        None,
        ModelingAndDesign,
        DraftingAndDocumentation,
        DesignDataAndExchange,
        Platforms,
    }
}
