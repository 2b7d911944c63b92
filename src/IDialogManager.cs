using System.Collections;
using System.Collections.Generic;
using torneTec.SystemDesk.DialogFoundationWPF.DialogBase.Helper;
using torneTec.SystemDesk.DialogFoundationWPF.ViewModelBase;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;

namespace torneTec.SystemDesk.Components
{
   /// <summary>
   /// Interface for the DialogManager.
   /// </summary>
   public interface IDialogManager
   {
      /// <summary>
      /// Shows the dialog.
      /// </summary>
      /// <param name="data">The data to edit.</param>
      /// <returns>Interactive result of dialog.</returns>
      System.Windows.Forms.DialogResult ShowDialog(object data);

      /// <summary>
      /// Shows the dialog.
      /// </summary>
      /// <param name="data">The data to edit.</param>
      /// <param name="parentViewModel">Optional the parent ViewModel.</param>
      /// <returns>
      /// Interactive result of dialog.
      /// </returns>
      System.Windows.Forms.DialogResult ShowDialog(object data, IBaseViewModel parentViewModel);

      /// <summary>
      /// The result has the parent view model type used by ShowDialog, so it can be passed there.
      /// That parent is optional: the property editor passes null, so implementations must accept
      /// it. The editor also hands ExistsDialog and ShowDialog an IList, even for a single object.
      /// </summary>
      IBaseViewModel GetViewModelForBaseElement(object baseElement);

      /// <summary>
      /// Attatches to main form.
      /// </summary>
      /// <param name="dialog">The dialog.</param>
      void AttatchToMainForm(System.Windows.Window dialog);

      /// <summary>
      /// Determines whether [contains dialog] [the specified data].
      /// </summary>
      /// <param name="data">The data.</param>
      /// <returns>
      ///   <c>true</c> if [contains dialog] [the specified data]; otherwise, <c>false</c>.
      /// </returns>
      bool ExistsDialog(object data);

      /// <summary>
      /// Gets the validation errors of the specified element. If it is an IList, the elements in this list will be
      /// threaded as a single element.
      /// </summary>
      /// <param name="element">The element to validate.</param>
      /// <returns>List of all validation messages.</returns>
      IList<ValidationMessage> Validate(object element);

      /// <summary>
      /// Queries the elements.
      /// </summary>
      /// <typeparam name="TInterface">The type of the interface.</typeparam>
      /// <returns>List of type TInterface</returns>
      IEnumerable<TInterface> QueryElements<TInterface>() 
         where TInterface : class, IBaseElement, IEntityId;
   }
}
