/*
 * Defines fixed client categories with negative ids that share one group name, plus an array of
 * their ids. The subaccount, overdue-documents and employee categories are single static
 * instances. The points category is a property that builds a new object on every read.
 */
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Helper
{
    public static class AutomaticCustomCategories
    {
        /// <summary>
        /// Declared before the category fields because static initializers run in textual order and
        /// read it. If it were declared after them, Grupa would still be null when they run.
        /// </summary>
        static string nazwaAutomatycznejGrupy = "automatyczna-grupa";
        /// <summary>
        /// Builds a new array of the four ids, -100, -99, -98 and -97, on every access.
        /// </summary>
        public static long[] IdKategoriiAutomatycznych { get => new long[] { AutomatycznaKategoriaSubkonto.Id, AutomatycznaKategoriaWidziPkt.Id, AutomatycznaKategoriaPosiadaPrzeterminowaneDokumenty.Id, AutomatycznaKategoriaPracownik.Id }; }

        /// <summary>
        /// Example: two reads return two different objects, both with Id -99.
        /// </summary>
        public static KategoriaKlienta AutomatycznaKategoriaWidziPkt
        {
            get => new KategoriaKlienta()
            {
                Id = -99,
                Nazwa = "Widzi punkty",
                Grupa = nazwaAutomatycznejGrupy
            };
        }

        /// <summary>
        /// Unlike the points category, this is one instance shared by every reader.
        /// </summary>
        public static KategoriaKlienta AutomatycznaKategoriaSubkonto = new KategoriaKlienta()
        {
            Id = -100,
            Nazwa = "Subkonto",
            Grupa = nazwaAutomatycznejGrupy
        };

        public static KategoriaKlienta AutomatycznaKategoriaPosiadaPrzeterminowaneDokumenty = new KategoriaKlienta()
        {
            Id = -98,
            Nazwa = "PosiadaPrzeterminowaneDokumenty",
            Grupa = nazwaAutomatycznejGrupy,
        };

        public static KategoriaKlienta AutomatycznaKategoriaPracownik = new KategoriaKlienta()
        {
            Id = -97,
            Nazwa = "Pracownik",
            Grupa = nazwaAutomatycznejGrupy,
        };
    }
}
