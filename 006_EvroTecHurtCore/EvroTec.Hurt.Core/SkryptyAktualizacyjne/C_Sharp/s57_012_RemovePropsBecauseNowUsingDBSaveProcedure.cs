using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s57_012 : ISkryptAktualizujacy
    {
        string _systemVersionNumberPropertyName = "SystemVersionNumber";
        public void Uruchom(IQueryWrapper dbContext)
        {
            string webDllVersion = GetWebDllVersion();

            // The property is added only when absent, so a rerun never overwrites a stored
            // version. Single quotes are doubled for the T-SQL literal. A null version gives an
            // empty value.
            string addPropCurentVersion = "IF NOT EXISTS( SELECT value FROM fn_listextendedproperty(default, default, default, default, default, default, default) where name = '" + _systemVersionNumberPropertyName + "') \r\n" +
                           "    BEGIN \r\n" +
                           "        EXEC sp_addextendedproperty @name = N'"+ _systemVersionNumberPropertyName + "', @value = '"+ webDllVersion?.Replace("'", "''") + "'; \r\n" +
                           "    END";

            string dropPropSystemDeploymentTest = "IF EXISTS( SELECT value FROM fn_listextendedproperty(default, default, default, default, default, default, default) where name = 'wersjaWdrozenia') \r\n" +
                                                  "    BEGIN \r\n" +
                                                  "       EXEC sp_dropextendedproperty @name = N'wersjaWdrozenia'\r\n" +
                                                  "    END";

            string dropPropSystemDeploymentProd = "IF EXISTS( SELECT value FROM fn_listextendedproperty(default, default, default, default, default, default, default) where name = 'wersjaWdrozeniaProdkcyjna') \r\n" +
                                                  "    BEGIN \r\n" +
                                                  "        EXEC sp_dropextendedproperty @name = N'wersjaWdrozeniaProdkcyjna'\r\n" +
                                                  "    END";

            // The current-version property is added first, and then both older deployment
            // properties are dropped.
            dbContext.QueryHandler.ExecuteNonQuery(addPropCurentVersion);
            dbContext.QueryHandler.ExecuteNonQuery(dropPropSystemDeploymentTest);
            dbContext.QueryHandler.ExecuteNonQuery(dropPropSystemDeploymentProd);
        }

        private string GetWebDllVersion()
        {
            var dllPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"bin\EvroTec.Hurt.Web.Site2.dll");
            // A missing file does not throw. The returned message text is then stored as the
            // version value.
            if (!File.Exists(dllPath))
                return "Brak pliku do sprawdzania wersji aktualnej testowej - plik: " + dllPath;
            try
            {
                // ProductVersion comes from the file's version resource and can be null.
                var productVersion = FileVersionInfo.GetVersionInfo(dllPath).ProductVersion;
                string webDllVersion = productVersion;
                return webDllVersion;
            }
            catch (Exception ex)
            {
                // Only the original message is kept in the new exception.
                throw new Exception("Bład pliku do sprawdzenia wersji aktualnej testowej: " + dllPath + " . Błąd: " + ex.Message);
            }
        }



    }
}
