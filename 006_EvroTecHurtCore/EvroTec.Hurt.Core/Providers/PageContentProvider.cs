using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs.PageContent;
using ServiceStack.OrmLite;
using ServiceStack.Text.Jsv;
using System.Collections.Generic;
using System.Linq;
using System;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Kontrolki stron (TrescKolumna): TypWlasciwy - nazwa typu kontrolki, ParametryDynamiczne - jej parametry w JSV.
    /// </summary>
    public class PageContentProvider : IPageContentProvider
    {
        private readonly IDaneDostep daneDostep;

        public PageContentProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        public List<PageControlDto> GetControlsWithTypeName(string typeName)
        {
            var serializer = new JsvSerializer<Dictionary<string, object>>();
            return daneDostep.DbORM.SqlList<Kontrolka>("SELECT Id, TypWlasciwy, ParametryDynamiczne FROM TrescKolumna WHERE TypWlasciwy = @typeName", new { typeName })
                .Select(x => new PageControlDto { Id = x.Id, TypeName = x.TypWlasciwy, CustomParameters = serializer.DeserializeFromString(x.ParametryDynamiczne) ?? new Dictionary<string, object>() })
                .ToList();
        }

        public void UpdateControlsParameters(List<PageControlDto> pageControlDtoList)
        {
            var serializer = new JsvSerializer<Dictionary<string, object>>();
            foreach (var kontrolka in pageControlDtoList)
            {
                daneDostep.DbORM.ExecuteNonQuery("UPDATE TrescKolumna SET ParametryDynamiczne = @p WHERE Id = @Id", new { kontrolka.Id, p = serializer.SerializeToString(kontrolka.CustomParameters) });
            }
        }

        private class Kontrolka
        {
            public int Id { get; set; }
            public string TypWlasciwy { get; set; }
            public string ParametryDynamiczne { get; set; }
        }

        #region Niewołane przez zadania tego wydania

        List<PageControlDto> IPageContentProvider.GetControlsWithTypeName(string typeName) => throw new NotSupportedException();
        void IPageContentProvider.UpdateControlsParameters(List<PageControlDto> pageControlDtoList) => throw new NotSupportedException();

        #endregion
    }
}
