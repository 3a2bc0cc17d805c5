/*
 * Abstract base for platform modules. Subclasses implement WykonajIZwrocKomunikaty, which returns
 * a KomunikatyLog. Zadanie_PojemnikDlaModulu reports Zadanie_ModulPlatformy as the task type that
 * holds such a module.
 */
using EvroTec.Hurt.Model.Web;
using System;

namespace EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe
{
    public abstract class ModulPlatformy : ModelBLL.ZadaniaBazoweKlasy.ModulStworzonyNaPodstawieZadania, Model.Interfaces.IZadaniePojemnikModulu<ModelBLL.ZadaniaBazoweKlasy.Zadanie_ModulPlatformy>, Model.Interfaces.IZadanie_PojemnikModulu, Model.Interfaces.IWykonajModulZKomunikatami
    {
        public abstract KomunikatyLog WykonajIZwrocKomunikaty();
        public Type Zadanie_PojemnikDlaModulu
        {
            get
            {
                return typeof(ModelBLL.ZadaniaBazoweKlasy.Zadanie_ModulPlatformy);
            }
        }
    }
}
