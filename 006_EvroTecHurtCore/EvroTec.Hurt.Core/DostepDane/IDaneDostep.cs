/*
 * Contract for reading and writing platform tables through an OrmLite connection. Most calls take
 * the requesting client, and some also take a language id or a helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.DostepDane
{
    /// <summary>
    /// Dostęp do tabel platformy: obiekt typu T to wiersz tabeli o nazwie typu (albo [Alias]).
    /// </summary>
    public interface IDaneDostep
    {
        /// <summary> Otwarte połączenie z bazą, na którym działają rozszerzenia OrmLite. </summary>
        IDbConnection DbORM { get; }

        /// <summary>
        /// Every argument is optional, so Pobierz&lt;T&gt;() with no arguments applies no
        /// condition.
        /// </summary>
        IList<T> Pobierz<T>(IKlient zadajacy = null, Expression<Func<T, bool>> warunek = null, object obiektNadrzedny = null, IEvrotecHelper helper = null);

        /// <summary>
        /// Paged overload. With the defaults of page 1 and a page size of int.MaxValue, one page
        /// holds every matching row.
        /// </summary>
        IList<T> Pobierz<T>(int jezykId, IKlient zadajacy, Expression<Func<T, bool>> warunek = null, Expression<Func<T, object>> sortowanie = null, int numerStrony = 1, int rozmiarStrony = int.MaxValue);

        T PobierzPojedynczy<T>(object id, IKlient zadajacy = null, IEvrotecHelper helper = null);

        T PobierzPojedynczy<T>(object id, int jezykId, IKlient zadajacy);

        T PobierzPojedynczy<T>(Expression<Func<T, bool>> warunek, IKlient zadajacy = null, IEvrotecHelper helper = null);

        /// <summary>
        /// Raw SQL, with parametry supplying the values for its named parameters. The Skalar form
        /// below returns a single value instead of a list.
        /// </summary>
        List<T> PobierzWgSql<T>(string sql, object parametry = null);

        T PobierzWgSqlSkalar<T>(string sql, object parametry = null);

        void AktualizujPojedynczy<T>(T obiekt, IKlient zadajacy = null);

        void AktualizujListe<T>(IEnumerable<T> obiekty, IKlient zadajacy = null);

        void SaveAll_UzupelnijKlucze<T>(IEnumerable<T> obiekty);

        void UsunPojedynczy<T>(object id);

        /// <summary>
        /// TKlucz is the key type of T. UsunWybrane deletes by condition, and Usun deletes by a
        /// list of keys.
        /// </summary>
        void UsunWybrane<T, TKlucz>(Expression<Func<T, bool>> warunek);

        void Usun<T, TKlucz>(IEnumerable<TKlucz> idObiektow);

        object StworzPusty(Type typ, IKlient zadajacy, int jezykId);
    }
}
