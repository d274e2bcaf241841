// Stand-in for the theme names and help topics of the maker's utility library (DSUtilities).
namespace DSUtilities
{
    public enum VisualTheme
    {
        Generic,
        VisualStyle,
        HighContrast
    }
}

namespace DSUtilities
{
    /// <summary>
    /// Topics of the product's help guide.
    /// </summary>
    public enum ProductHelpGuide
    {
        Product_Tour_Import_Connection_Profiles_PXP_Mergy_page
    }
}
