/*
 * Contract for a custom template location: root and template paths, a template name set through
 * SetCustomTemplateName and checked through HasCustomTemplateName, directory creation with
 * required files, and a filtered dictionary of custom views.
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface ICustomTemplatesProvider
{
    string RootDirectoryAbsolutePath { get; }

    string CustomTemplateName { get; }
    bool HasCustomTemplateName { get; }

    void SetCustomTemplateName(string customTemplateName);

    string CustomTemplatesAbsolutePath { get; }
    string CustomTemplatesRelativePath { get; }

    void EnsureCreatedCustomTemplatesDirectoryWithRequiredFiles();
    Dictionary<string, string> GetAllCustomViewsDictionary(List<string> keyFilter, string valueFilter);
}
