/*
 * Copies the old TlumaczeniePole phrases and their translations into the new base-phrase and
 * phrase store. The copy skips the 'Formularz' place and phrases that start with 'Dodaj warunek
 * dla'. Each old phrase is given the id that GetBasePhraseId returns for its text and place; ids
 * already in TranslationBasePhrase are skipped. The translations are then re-keyed to the new ids
 * and deduplicated by PhraseId_LanguageId, against both this batch and the stored rows. Everything
 * is saved in one AddTranslations call.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Contracts.DTOs.Translation;
using EvroTec.Hurt.Model48.Dependency;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s56_000: ISkryptAktualizujacy
    {
        private readonly ITranslationProvider _provider = Resolver.Resolve<ITranslationProvider>();

        public void Uruchom(IQueryWrapper dbContext)
        {
            // With no wildcard, not like 'Formularz' acts as an inequality test on the whole
            // value.
            string phraseSql = $@"select Id, Domyslne as Phrase, MiejsceFrazy as PlaceOfThePhrase  from TlumaczeniePole where MiejsceFrazy not like 'Formularz' and Domyslne not like 'Dodaj warunek dla%'";
            // The first half turns each phrase's Nazwa into a translation for the language with
            // the lowest Id. The second half adds Tlumaczenie rows whose typ equals the quoted
            // type name. UNION drops rows that are identical.
            string translationSql = $@"select PhraseId = t.Id, defaultLanguage.Id as LanguageId, t.Nazwa as TranslationValue  from TlumaczeniePole t join (select top 1 Id from Jezyk order by Id) defaultLanguage on 1=1
                        where MiejsceFrazy not like 'Formularz' and Domyslne not like 'Dodaj warunek dla%' and Nazwa is not null
                        UNION 
                        select PhraseId= ObiektId, LanguageId=JezykId,TranslationValue = Wpis from Tlumaczenie where typ = '""EvroTec.Hurt.Model.TlumaczeniePole, EvroTec.Hurt.Model""' and ObiektId in (select id from TlumaczeniePole)";


            Dictionary<long, TranslationBasePhraseDto> tlumaczeniaPol =
                _provider.GetBasePhrasesBySql(phraseSql).ToDictionary(x => x.Id, x => x);

            Dictionary<long, List<TranslationPhraseDto>> tlumaczenia = _provider.GetTranslationBySql(translationSql)
                .GroupBy(x => x.PhraseId).ToDictionary(x=> x.Key, x =>x.ToList());

            // Holds the ids already present in the new base-phrase table; phrases mapping to one
            // of these are not copied again.
            HashSet<long> newBasePhrasesLookup = _provider.GetBasePhrasesBySql($@"select * from TranslationBasePhrase").Select(x => x.Id).ToHashSet();
            // Holds the PhraseId_LanguageId keys already stored, so no translation that already
            // exists is added again.
            HashSet<string> basePhraseLookup = _provider.GetTranslationBySql("select * from TranslationPhrase").Select(x => GenerateKey(x)).ToHashSet();


            Dictionary<long, TranslationBasePhraseDto> newTranslationBasePhrases = new Dictionary<long, TranslationBasePhraseDto>();
            Dictionary<string, TranslationPhraseDto> newTranslationPhrase = new Dictionary<string, TranslationPhraseDto>();
            Dictionary<long, long> idZmian = new Dictionary<long, long>();

            foreach (var language in tlumaczeniaPol)
            {
                long idPhrase = _provider.GetBasePhraseId(language.Value.Phrase, language.Value.PlaceOfThePhrase);
                if (newBasePhrasesLookup.Contains(idPhrase))
                    continue;
                // Only the DTO's Id changes; the dictionary key keeps the old id, which is needed
                // below for idZmian.
                if (language.Key != idPhrase)
                {
                    language.Value.Id = idPhrase;
                }

                // When two old phrases map to the same new id, only the first is kept and
                // recorded. For example, old 4 and 9 both mapping to 120 give idZmian {4:120}, so
                // the translations of 9 are dropped at the lookup below.
                if (!newTranslationBasePhrases.TryGetValue(idPhrase, out var _))
                {
                    newTranslationBasePhrases.Add(idPhrase, language.Value);
                    idZmian.Add(language.Key, idPhrase);
                }
            }

            foreach (var translation in tlumaczenia)
            {
                // Translations of skipped or unmapped phrases are dropped here.
                if (!idZmian.TryGetValue(translation.Key, out var newTranslationId))
                    continue;

                foreach (var phrase in translation.Value)
                {
                    phrase.PhraseId = newTranslationId;
                    string key = GenerateKey(phrase);
                    // The first phrase per key wins. A Nazwa row and a Tlumaczenie row that share
                    // a phrase and language collide, and since UNION has no ORDER BY, which one is
                    // kept is not fixed.
                    if (!newTranslationPhrase.TryGetValue(key, out var _) && !basePhraseLookup.Contains(key))
                    {
                        newTranslationPhrase.Add(key, phrase);
                    }
                }
            }

            _provider.AddTranslations(newTranslationBasePhrases.Values.ToList(), newTranslationPhrase.Values.ToList());
        }


        /// <summary>
        /// Builds the dedup key from the phrase id and language id; for example, PhraseId 120 and
        /// LanguageId 1 give "120_1".
        /// </summary>
        private string GenerateKey(TranslationPhraseDto translationDto)
        {
            return $"{translationDto.PhraseId}_{translationDto.LanguageId}";
        }

    }
}
