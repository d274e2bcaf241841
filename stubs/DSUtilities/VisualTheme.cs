// Stand-in for the theme names of the maker's utility library (DSUtilities).
namespace DSUtilities
{
    public enum VisualTheme
    {
        Generic,
        VisualStyle,
        HighContrast
    }
}
