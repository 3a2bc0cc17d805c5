/*
 * Converts the numeric Szerokosc of every Tresc row into a serialized SzerokoscBootstrapWidok and
 * writes all rows back in one batched UPDATE.
 */
using System;
using System.Linq;
using CaloscBll = EvroTec.Hurt.Core.BLL.BllBaza<EvroTec.Hurt.Core.BLL.EvrotecBllCalosc>;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using System.Linq.Expressions;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using ServiceStack;
using ServiceStack.OrmLite;
using ServiceStack.Text;


namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_015 : ISkryptAktualizujacy
    {
		IEvrotecBllCalosc Calosc = CaloscBll.PobierzInstancje;

		private class TrescPomoc
		{
			public long Id { get; set; }

			public string Szerokosc { get; set; }
			public SzerokoscBootstrapWidok SzerokoscBs { get; set; }
		}

		public void Uruchom(IQueryWrapper dbContext)
		{
			var tresci = Calosc.DostepDane.DbORM.SqlList<TrescPomoc>("SELECT Id, Szerokosc FROM Tresc");
			if (!tresci.Any())
			{
				return;
			}

			foreach (var tresc in tresci)
			{
				// Every row gets an object: a positive integer such as "9" sets Large to 9, while
				// zero, negative, empty or non-numeric values leave a default object.
				tresc.SzerokoscBs = new SzerokoscBootstrapWidok();
				if (int.TryParse(tresc.Szerokosc, out int szerokosc) && szerokosc > 0)
				{
					tresc.SzerokoscBs.Large = szerokosc;
				}
			}

			var szablon = "UPDATE Tresc SET Szerokosc = '{0}' WHERE Id = {1};";
			// Statements end with semicolons and are joined with spaces; rows that did not parse
			// are still overwritten.
			string query = String.Join(" ", tresci.Select(x => String.Format(szablon, x.SzerokoscBs.ToJsv(), x.Id)));
			Calosc.DostepDane.DbORM.ExecuteNonQuery(query);
		}
	}
}
