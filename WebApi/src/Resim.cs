/*
 * Stores and loads JPEG images under <AppDataKonum>\Resim\<Konum>\<id>.jpg, so
 * Program.AppDataKonum must be set first.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace WebApi
{
    public class Resim
    {
        public void Kaydet(Konum konum, Bitmap resim, int id)
        {
            try
            {
                var KONUM = Path.Combine(Program.AppDataKonum, "Resim", konum.ToString());
                var Dosya = Path.Combine(KONUM, $"{id}.jpg");
                Directory.CreateDirectory(KONUM);
                // Removes an existing file so the save replaces it; e.g. Uye and 7 write
                // Resim\Uye\7.jpg.
                if (File.Exists(Dosya)) File.Delete(Dosya);
                resim.Save(Dosya, ImageFormat.Jpeg);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        public Image Al(Konum konum, int id)
        {
            try
            {
                var KONUM = Path.Combine(Program.AppDataKonum, "Resim", konum.ToString(), $"{id}.jpg");
                if (File.Exists(KONUM))
                {
                    Bitmap resim;
                    // Copies the image so the file-backed bitmap can be disposed, releasing the
                    // file lock GDI+ holds while it is open.
                    using (var bmp = new Bitmap(KONUM)) { resim = new Bitmap(bmp); }
                    return resim;
                }
                // A missing file yields null; other errors are printed to the console and
                // rethrown.
                return null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        public enum Konum
        {
            Kitap = 0, Uye = 1
        }
    }
}
