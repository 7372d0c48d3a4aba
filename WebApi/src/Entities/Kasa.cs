/*
 * Entity holding a decimal Tutar with its Tarih, linked to an Uye, an Emanet and the Kullanici,
 * plus a nullable Odenmedi flag.
 */
using System;

namespace WebApi.Entities
{
    public class Kasa : Entity<Kasa>
    {
        public Uye Uye { get; set; }
        public decimal Tutar { get; set; }
        public bool? Odenmedi { get; set; }
        public DateTime Tarih { get; set; }
        public Emanet Emanet { get; set; }
        public Kullanici Kullanici { get; set; }
    }
}
