/*
 * Contract for front-end assets: bundle generation by BundleType with a debug switch, layout style
 * generation reporting failure through an out error log, photo presets as a list or filtered
 * dictionary, layout SCSS variables and custom SCSS writing, mail CSS and editor bundles.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IBundlesProvider
{
    string GenerateBundles(BundleType bundleType, bool isDebug);
    bool GenerateLayoutStyle(out string gulpErrorLog);
    List<PhotoPreset> GetPhotoPresets();

    void EnsureCreatedRequiredAssets();

    string GetMailCss();
    string GetCustomLayoutScssFileContents();
    List<ScssVariable> GetLayoutScssVariables();
    bool WriteCustomWebsiteScssVariables(Dictionary<string, string> customVariables);
    void WriteCustomWebsiteScss(string customScss);
    string[] GenerateBundlesForWysiwygEditor();
    Dictionary<string, string> GetPhotoPresetsDictionary(List<string> keyFilter, string valueFilter);
}
