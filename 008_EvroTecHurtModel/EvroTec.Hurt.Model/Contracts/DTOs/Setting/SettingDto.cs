/*
 * Holds a setting's id with its current value and the value before it.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Setting
{
    public class SettingDto
    {
        public string Id { get; set; }
        public string Value { get; set; }
        public string PreviousValue { get; set; }
    }
}
