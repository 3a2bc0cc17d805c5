using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model
{
    public class Klient
    {
        public long Id { get; set; }

        public int JezykId { get; set; }

        public string Email { get; set; }

        public bool Aktywny { get; set; }

        public long? KlientNadrzednyId { get; set; }

        public DateTime? DataOstatniegoLogowania { get; set; }

        public HashSet<RoleType> Role { get; set; }

        public long Subkonta_GlowneKontoNadrzedneId { get; set; }

        public int? Subkonto_SzablonLimitowId { get; set; }

        public int? Subkonto_SzablonAkceptacjiPrzekrocznyLimitId { get; set; }

        public int? Subkonto_SzablonAkceptacjiId { get; set; }

        public int[] Subkonto_MiejsceKosztowId { get; set; }

        public int? Subkonto_SubkontoGrupaId { get; set; }

        public bool Subkonto_AdministratorSubkont { get; set; }
    }
}
