/*
 * Contract for HTML settings, read as an HtmlSettingsDto and updated with an IEvrotecHelper, plus
 * a mapper check call.
 */
using EvroTec.Hurt.Core.Configuration;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Setting;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IConfigurationProvider
{
    void CheckMappers();
    HtmlSettingsDto GetHtmlSettings();
    void UpdateHtmlSettings(HtmlSettingsDto htmlConfiguration, IEvrotecHelper evrotecHelper);
}
