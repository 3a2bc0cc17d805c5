/*
 * Builds a LINQ expression predicate over Klient by chaining conditions. Utworz starts from an
 * always-true expression. Each method ANDs one more condition onto the same instance and returns
 * it for chaining. The implicit conversion hands out the combined Expression<Func<Klient, bool>>,
 * which stays translatable for the OrmLite query it is passed to.
 */
using System;
using System.Linq.Expressions;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.DostepDane.Filtry
{
    [Obsolete("korzytac z filterClientDB - zmienic testy")]
    public partial class FiltrKlientow
    {
        /// <summary>
        /// Grows with every call; since each method mutates this field, one instance reused for two
        /// queries carries the conditions of both.
        /// </summary>
        private Expression<Func<Klient, bool>> _wyrazenie;
        /// <summary>
        /// Private, so instances come only from Utworz, which seeds the expression with klient
        /// =&gt; true so that the first And has a left side.
        /// </summary>
        private FiltrKlientow()
        {
            _wyrazenie = klient => true;
        }

        public FiltrKlientow Aktywni()
        {
            _wyrazenie = _wyrazenie.And(k => k.Aktywny);
            return this;
        }

        public FiltrKlientow MajaEmail()
        {
            _wyrazenie = _wyrazenie.And(x => x.Email != null);
            return this;
        }

        /// <summary>
        /// Turns a day count into a cutoff at midnight: 7 at any hour on the 10th gives the 3rd at
        /// 00:00, which goes to the DateTime overload. The months variant below works the same way
        /// with AddMonths.
        /// </summary>
        public FiltrKlientow DataOstatniegoLogowania(int ileDniWstecz)
        {
            return DataOstatniegoLogowania(DateTime.Now.AddDays(-ileDniWstecz).Date);
        }

        public FiltrKlientow DataOstatniegoLogowaniaWMiesiacach(int ileMiesiecyWstecz)
        {
            return DataOstatniegoLogowania(DateTime.Now.AddMonths(-ileMiesiecyWstecz).Date);
        }

        public FiltrKlientow OIdRoznymOd(long id)
        {
            _wyrazenie = _wyrazenie.And(x => x.Id != id);
            return this;
        }

        public FiltrKlientow OId(long id)
        {
            _wyrazenie = _wyrazenie.And(x => x.Id == id);
            return this;
        }

        public FiltrKlientow TylkoKontaNadrzedne()
        {
            _wyrazenie = _wyrazenie.And(x => x.KlientNadrzednyId == null);
            return this;
        }

        /// <summary>
        /// Returns the current expression itself, so conditions added to the filter after the
        /// conversion do not appear in the value already taken.
        /// </summary>
        public static implicit operator Expression<Func<Klient, bool>>(FiltrKlientow filtrKlientow)
        {

            return filtrKlientow._wyrazenie;
        }

        public static FiltrKlientow Utworz()
        {
            var filtr = new FiltrKlientow();
            return filtr;
        }
    }
}
