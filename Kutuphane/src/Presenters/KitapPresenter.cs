/*
 * Keeps a book view and, when constructed, loads one book per given id with GetById, in the given
 * order, into a list.
 */
using Kutuphane.Siniflar;
using Kutuphane.Views;
using System;
using System.Collections.Generic;
using WebApi.Entities;

namespace Kutuphane.Presenters
{
    public class KitapPresenter
    {
        private readonly IKitapView view;
        private readonly Entity<Kitap> repository;
        private List<Kitap> Kitaplar = new List<Kitap>() { };

        public KitapPresenter(IKitapView view, int[] kitapIdleri)
        {
            // The ids are checked before the view, so a null array throws for kitapIdleri even if
            // the view is also null.
            if (kitapIdleri is null) throw new ArgumentNullException(nameof(kitapIdleri));

            this.view = view ?? throw new ArgumentNullException(nameof(view));
            repository = new Kitap();
            // Duplicate ids load the same book twice; an empty array leaves the list empty.
            foreach (var id in kitapIdleri)
                Kitaplar.Add(repository.GetById(id));
        }

        public void Baslangic()
        {
        }

        public void Ekle()
        {
        }

        public void Guncelle()
        {
        }

        public void Temizle()
        {
        }

        public bool TekrarEtmisMi(string sutun)
        {
            return false;
        }
    }
}
