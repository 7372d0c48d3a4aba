// Stand-in for the Descriptors namespace of the KryptonOutlookGrid library, which no registry
// here serves. A plain replacement written from the project's callers: they only import the
// namespace, so this one type keeps it present.
namespace JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid.Descriptors
{
    /// <summary>Placeholder; the project uses nothing from this namespace.</summary>
    public static class OutlookGridDescriptors
    {
    }
}
