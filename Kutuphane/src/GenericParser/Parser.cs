using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Kutuphane.Siniflar;
using WebApi;

namespace GenericParser
{
    /// <summary>
    /// Reads the licence that LisansKontrol saved and verifies its signature with the vendor's
    /// public key. The text is "payload.signature" (both Base64), the payload
    /// "programkodu;tip;bitis(yyyy-MM-dd);modul,modul" with tip "Paid" or "Deneme", the
    /// signature RSA (PKCS#1, SHA-256) over the payload bytes. Only the vendor holds the private key.
    /// </summary>
    public static class Parser
    {
        private const string AcikAnahtar = "<RSAKeyValue><Modulus>2m93VgBbvjOTHbervamCLyxm7Ls/NbI1iAVMRdlnNXCu/iRaHn8V5bcQhwkHx2clNyYLx+/F/vNN/NvaL0VG50n4rIGi/FuV1uJBJLDZqWhd9zWqXrmnV9uEiZRbVpveyquS/srAVtSjOh53Xhh4vfGZ3l6uiv6UnwAkt9UbbSCjhqegUT88wustcKeAMluWnRc9kLSrxbll1bxJKA+gRgAzh8HCcBg3hgc2jmI01nnBR3Z9VSrJxsnpnFF5n3S5pJwoM+Iw0r7pja9EI3rN1AhTzmcHVsmL0Df5lgg0ec1S5gLTijsX3iP8GpZeCH5zuasJYCAA0B30jnM/45EK1Q==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public static string LisansDosyasi => Path.Combine(Sabit.AppDataKonum, "lisans.lic");

        /// <summary>
        /// The verified licence, or null when there is none or it cannot be verified.
        /// </summary>
        public static Lisans Check()
        {
            try
            {
                if (!File.Exists(LisansDosyasi)) return null;
                string[] parcalar = File.ReadAllText(LisansDosyasi).Trim().Split('.');
                if (parcalar.Length != 2) return null;
                byte[] veri = Convert.FromBase64String(parcalar[0]);
                byte[] imza = Convert.FromBase64String(parcalar[1]);
                using (RSA rsa = RSA.Create())
                {
                    rsa.FromXmlString(AcikAnahtar);
                    if (!rsa.VerifyData(veri, imza, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)) return null;
                }

                string[] alanlar = Encoding.UTF8.GetString(veri).Split(';');
                if (alanlar.Length != 4) return null;
                Lisans lisans = alanlar[1] == "Paid"
                    ? new Paid { Moduller = alanlar[3].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList() }
                    : new Lisans();
                lisans.KalanGun = (DateTime.ParseExact(alanlar[2], "yyyy-MM-dd", CultureInfo.InvariantCulture) - DateTime.Today).Days;
                lisans.Durum = alanlar[0] == Utils.GetProgramKodu() ? Durum.Basarili : Durum.LisansHatali;
                return lisans;
            }
            catch (Exception e)
            {
                Logger.Error("Lisans okunamadı", e);
                return null;
            }
        }
    }
}
