/*
 * Implements the update-script interface with an empty Uruchom, so running it changes no data; the
 * Calosc field is initialized but never read.
 */
using ServiceStack.DataAnnotations;
using ServiceStack.DesignPatterns.Model;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_019 : ISkryptAktualizujacy
    {
        private IEvrotecBllCalosc Calosc { get; } = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom(IQueryWrapper dbContext)
        {
        }
    }
}
