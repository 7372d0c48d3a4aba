namespace Kutuphane.Siniflar.Input
{
    /// <summary>
    /// Metin girişleri için uzantılar.
    /// </summary>
    public static class MetinUzantilari
    {
        /// <summary>
        /// Metin boş değilse ve yalnızca 0-9 rakamlarından oluşuyorsa true döner.
        /// </summary>
        public static bool SadeceRakamlarMi(this string metin)
        {
            if (string.IsNullOrEmpty(metin))
                return false;
            foreach (char c in metin)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return true;
        }
    }
}
