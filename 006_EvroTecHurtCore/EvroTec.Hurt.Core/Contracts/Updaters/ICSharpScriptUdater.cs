   namespace EvroTec.Hurt.Core.Contracts.Updaters;

   /// <summary>
   /// Interfejs obsługi skryptów C#.
   /// </summary>
   public interface ICSharpScriptUdater
   {
      /// <summary>
      /// Wykonuje skrypty C# potrzebne do upgradowania bazy danych.
      /// </summary>
      void WykonajSkryptyCSharp();
   }
