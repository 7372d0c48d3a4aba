/*
 * Holds the user-scoped settings as typed properties over the settings store. Each property reads
 * and writes its value under its own name and falls back to the default text given in its
 * attribute. Default is one synchronized instance shared by the program, and Save marks each value
 * as set before saving.
 */
namespace Kutuphane.Properties
{
    /// <summary>
    /// The program's user settings, saved per user.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so it can be read and written from several threads, and
        /// callers share this one rather than creating their own.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Saves every setting with its own text: Mono's provider writes a value still at its default
        /// as empty text, which reads back as "", so each value is marked as set first.
        /// </summary>
        public override void Save()
        {
            // Assigning PropertyValue to itself sets IsDirty and clears UsingDefaultValue on each
            // value held in PropertyValues.
            foreach (global::System.Configuration.SettingsPropertyValue deger in PropertyValues) deger.PropertyValue = deger.PropertyValue;
            base.Save();
        }

        /// <summary>
        /// The store key is nameof the property, so renaming a property changes the key and a value
        /// saved under the old name is no longer read. When nothing is saved yet, the default text
        /// is converted to the declared type.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Aktif { get => (bool)this[nameof(Aktif)]; set => this[nameof(Aktif)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OzellestirmeModuluVar { get => (bool)this[nameof(OzellestirmeModuluVar)]; set => this[nameof(OzellestirmeModuluVar)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OrtakAppData { get => (bool)this[nameof(OrtakAppData)]; set => this[nameof(OrtakAppData)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WebApiSunucusuMu { get => (bool)this[nameof(WebApiSunucusuMu)]; set => this[nameof(WebApiSunucusuMu)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OtomatikAgPaylasimi { get => (bool)this[nameof(OtomatikAgPaylasimi)]; set => this[nameof(OtomatikAgPaylasimi)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TamamenKapat { get => (bool)this[nameof(TamamenKapat)]; set => this[nameof(TamamenKapat)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Duyuru { get => (bool)this[nameof(Duyuru)]; set => this[nameof(Duyuru)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TamEkran { get => (bool)this[nameof(TamEkran)]; set => this[nameof(TamEkran)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Guncelleme { get => (bool)this[nameof(Guncelleme)]; set => this[nameof(Guncelleme)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OtomatikBaslat { get => (bool)this[nameof(OtomatikBaslat)]; set => this[nameof(OtomatikBaslat)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OtomatikYedekle { get => (bool)this[nameof(OtomatikYedekle)]; set => this[nameof(OtomatikYedekle)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool BarkodAramasi { get => (bool)this[nameof(BarkodAramasi)]; set => this[nameof(BarkodAramasi)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BarkodIptalMetinSecili { get => (bool)this[nameof(BarkodIptalMetinSecili)]; set => this[nameof(BarkodIptalMetinSecili)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BarkodBasinaSifirEkle { get => (bool)this[nameof(BarkodBasinaSifirEkle)]; set => this[nameof(BarkodBasinaSifirEkle)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AramaEnterOlmadan { get => (bool)this[nameof(AramaEnterOlmadan)]; set => this[nameof(AramaEnterOlmadan)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AramaMetniSec { get => (bool)this[nameof(AramaMetniSec)]; set => this[nameof(AramaMetniSec)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TabloFiltreli { get => (bool)this[nameof(TabloFiltreli)]; set => this[nameof(TabloFiltreli)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GunlukGecikmeOlsun { get => (bool)this[nameof(GunlukGecikmeOlsun)]; set => this[nameof(GunlukGecikmeOlsun)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HemenUyeSecimAcilsin { get => (bool)this[nameof(HemenUyeSecimAcilsin)]; set => this[nameof(HemenUyeSecimAcilsin)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OncedenGirilenBarkodGetir { get => (bool)this[nameof(OncedenGirilenBarkodGetir)]; set => this[nameof(OncedenGirilenBarkodGetir)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HazirKitaplariKullan { get => (bool)this[nameof(HazirKitaplariKullan)]; set => this[nameof(HazirKitaplariKullan)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BarkodveISBNAyni { get => (bool)this[nameof(BarkodveISBNAyni)]; set => this[nameof(BarkodveISBNAyni)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SunucudanKitapCek { get => (bool)this[nameof(SunucudanKitapCek)]; set => this[nameof(SunucudanKitapCek)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KitapEkleninceKapat { get => (bool)this[nameof(KitapEkleninceKapat)]; set => this[nameof(KitapEkleninceKapat)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UyeEkleninceKapat { get => (bool)this[nameof(UyeEkleninceKapat)]; set => this[nameof(UyeEkleninceKapat)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WebApiAdresi { get => (string)this[nameof(WebApiAdresi)]; set => this[nameof(WebApiAdresi)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Kütüphane Takip Programı")]
        public string ProgramBasligi { get => (string)this[nameof(ProgramBasligi)]; set => this[nameof(ProgramBasligi)] = value; }

        /// <summary>
        /// Typed as string, so its "-1" default comes back as text and any numeric use has to parse
        /// it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public string VarsayilanKullanici { get => (string)this[nameof(VarsayilanKullanici)]; set => this[nameof(VarsayilanKullanici)] = value; }

        /// <summary>
        /// An int setting: its default text "25341" is converted to int when no value is saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25341")]
        public int ServerPortu { get => (int)this[nameof(ServerPortu)]; set => this[nameof(ServerPortu)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int IslemlerRenkKoyuluk { get => (int)this[nameof(IslemlerRenkKoyuluk)]; set => this[nameof(IslemlerRenkKoyuluk)] = value; }

        /// <summary>
        /// The decimal settings are read with a direct (decimal) cast, so the declared setting type
        /// and the cast have to change together.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public decimal BarkodMiliSaniye { get => (decimal)this[nameof(BarkodMiliSaniye)]; set => this[nameof(BarkodMiliSaniye)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public decimal BarkodMinimumKarakter { get => (decimal)this[nameof(BarkodMinimumKarakter)]; set => this[nameof(BarkodMinimumKarakter)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal GunlukGecikmeBedeli { get => (decimal)this[nameof(GunlukGecikmeBedeli)]; set => this[nameof(GunlukGecikmeBedeli)] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public decimal VarsayilanGeriGetirmeli { get => (decimal)this[nameof(VarsayilanGeriGetirmeli)]; set => this[nameof(VarsayilanGeriGetirmeli)] = value; }
    }
}
