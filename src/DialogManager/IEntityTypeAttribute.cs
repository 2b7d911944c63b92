using System;

namespace torneTec.SystemDesk.Components.DialogManager
{
   /// <summary>
   /// Interface to ask all possible EntityType of an Dialog.
   /// </summary>
   public interface IEntityTypeAttribute
   {
      /// <summary>
      /// get EntityType property
      /// </summary>
      Type[] EntityType { get; }
   }
}
