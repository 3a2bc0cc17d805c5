/*
 * Declares one write that stores a string value under a string key.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers;

#region


#endregion

public interface ISettingProvider
{
    void UpdateSetting(string key, string value);
}
