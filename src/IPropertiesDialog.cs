namespace torneTec.SystemDesk.Components
{
   /// <summary>
   /// The workflow interface to the entity dialog manager.
   /// </summary>
   public interface IPropertiesDialog
   {
      /// <summary>
      /// Gets or sets the data object.
      /// </summary>
      /// <value>
      /// The data object.
      /// </value>
      object DataObject { set; }

      /// <summary>
      /// Gets or sets the dialog manager.
      /// </summary>
      /// <value>
      /// The dialog manager.
      /// </value>
      IDialogManager DialogManager { get; set; }
   }
}
