namespace EvroTec.Hurt.Core.Contracts.Updaters
{
   /// <summary>
   /// Interfejs obsługi skryptów SQL.
   /// </summary>
    public interface ISqlScriptUpdater
    {
       /// <summary>
       /// Wykonuje skrypty SQL potrzebne do upgradowania bazy danych.
       /// </summary>
        void UpdateDatabase();
    }
}
