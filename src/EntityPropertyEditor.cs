using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace torneTec.SystemDesk.Components
{
   /// <summary>
   /// Create a new editor for the properties.
   /// </summary>
   public class EntityPropertyEditor : ComponentEditor
   {
      /// <summary>
      /// The interface to the DialogManagerInstance.
      /// </summary>
      public static IDialogManager DialogManagerInstance;

      /// <summary>
      /// Edits the component.
      /// </summary>
      /// <param name="context">The context.</param>
      /// <param name="component">The component.</param>
      /// <returns>True: Clicked OK; otherwise Clicked Cancel.</returns>
      public override bool EditComponent(ITypeDescriptorContext context, object component)
      {
         // With no manager assigned, the edit counts as cancelled instead of throwing.
         if (DialogManagerInstance == null)
         {
            return false;
         }

         // A selection list is passed through; any other value, null included, is wrapped in a
         // one-element list.
         if (component is IList)  // (SelectedObjects property => ICollection)
         {
            return CallDialogManager(component as IList);
         }
         else
         {
            IList singleObject = new List<object>();
            singleObject.Add(component);
            return CallDialogManager(singleObject);
         }
      }

      /// <summary>
      /// Calls the dialog manager.
      /// </summary>
      /// <param name="list">The data.</param>
      /// <returns>True: Clicked OK; otherwise Clicked Cancel.</returns>
      private static bool CallDialogManager(IList list)
      {
         // The dialog opens only when one exists; any result but Cancel counts as OK.
         return DialogManagerInstance.ExistsDialog(list) &&
             DialogManagerInstance.ShowDialog(list, null) != DialogResult.Cancel;
      }
   }
}
