/*
 * Exposes the images and icons embedded in the assembly as typed static properties. Each property
 * asks one shared ResourceManager for the entry whose name equals the property's own name, so
 * renaming a property without renaming the resource breaks the lookup.
 */
namespace Kutuphane.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The program's images and icons (Resources.resx).
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// Created on first access and reused afterwards; the base name must match the embedded
        /// resource's full name in this assembly.
        /// </summary>
        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Kutuphane.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// A missing name yields null from GetObject, and the null passes through the cast; an
        /// entry of another type throws InvalidCastException.
        /// </summary>
        private static Bitmap Resim(string ad) => (Bitmap)ResourceManager.GetObject(ad);

        internal static Bitmap _285636___book => Resim(nameof(_285636___book));
        internal static Bitmap _285647___globe => Resim(nameof(_285647___globe));
        internal static Bitmap _285648___group_user => Resim(nameof(_285648___group_user));
        internal static Bitmap _299038___drive => Resim(nameof(_299038___drive));
        internal static Bitmap _299058___tag => Resim(nameof(_299058___tag));
        internal static Bitmap _299062___institution => Resim(nameof(_299062___institution));
        internal static Bitmap _299112___shield_warning => Resim(nameof(_299112___shield_warning));
        internal static Bitmap bookmark_o => Resim(nameof(bookmark_o));
        internal static Bitmap ekle => Resim(nameof(ekle));
        internal static Bitmap islemler1 => Resim(nameof(islemler1));
        internal static Bitmap kitap => Resim(nameof(kitap));
        internal static Bitmap uye => Resim(nameof(uye));
        internal static Icon yanlis => (Icon)ResourceManager.GetObject(nameof(yanlis));
        internal static Icon dogru => (Icon)ResourceManager.GetObject(nameof(dogru));
    }
}
