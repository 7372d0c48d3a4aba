/*
 * View contract with a selected user, password, warning message, server address and Gizle.
 */
using WebApi.Entities;

namespace Kutuphane.Views
{
    public interface IGirisView
    {
        Kullanici SeciliKullanici { get; set; }
        string Sifre { get; set; }
        string UyariMesaji { get; set; }
        string BaglanilacakSunucuAdresi { get; set; }
        void Gizle();
    }
}
