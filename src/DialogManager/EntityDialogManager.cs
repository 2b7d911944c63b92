using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Interop;
using torneTec.SystemDesk.Components.DialogManager.Exceptions;
using torneTec.SystemDesk.DialogFoundationWPF.DialogBase.Helper;
using torneTec.SystemDesk.DialogFoundationWPF.ViewModelBase;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;

namespace torneTec.SystemDesk.Components.DialogManager
{
   /// <summary>
   /// The entity dialog manager: shows the properties dialogs and makes the view models that are exported
   /// for the entity types.
   /// </summary>
   public class EntityDialogManager : IDialogManager
   {
      private readonly IWin32Window mainForm;
      private readonly IEnumerable<IBaseElement> elements;

      [ImportMany]
      private IEnumerable<ExportFactory<IPropertiesDialog, IEntityTypeAttribute>> dialogFactories = null;

      [ImportMany]
      private IEnumerable<ExportFactory<IBaseViewModel, IEntityTypeAttribute>> viewModelFactories = null;

      /// <summary>
      /// Initializes a new instance of the <see cref="EntityDialogManager"/> class and makes it the
      /// dialog manager of the <see cref="EntityPropertyEditor"/>.
      /// </summary>
      /// <param name="catalog">The catalog of the exported dialogs and view models.</param>
      /// <param name="mainForm">The owner of the dialogs.</param>
      /// <param name="elements">The elements to query.</param>
      public EntityDialogManager(ComposablePartCatalog catalog, IWin32Window mainForm, IEnumerable<IBaseElement> elements)
      {
         this.mainForm = mainForm;
         this.elements = elements;
         new CompositionContainer(catalog).ComposeParts(this);
         EntityPropertyEditor.DialogManagerInstance = this;
      }

      /// <inheritdoc/>
      public DialogResult ShowDialog(object data)
      {
         return ShowDialog(data, null);
      }

      /// <inheritdoc/>
      public DialogResult ShowDialog(object data, IBaseViewModel parentViewModel)
      {
         ExportFactory<IPropertiesDialog, IEntityTypeAttribute> factory = FindFactory(this.dialogFactories, data);
         ExportLifetimeContext<IPropertiesDialog> dialog = null;
         try
         {
            dialog = factory.CreateExport();
            dialog.Value.DialogManager = this;
            dialog.Value.DataObject = data;
         }
         catch (Exception ex)
         {
            if (dialog != null)
            {
               dialog.Dispose();
            }

            throw new DialogManagerPageException("The dialog for " + data + " could not be made or refused the data.", ex);
         }

         using (dialog)
         {
            return ((Form)dialog.Value).ShowDialog(this.mainForm);
         }
      }

      /// <inheritdoc/>
      public IBaseViewModel GetViewModelForBaseElement(object baseElement)
      {
         return FindFactory(this.viewModelFactories, baseElement).CreateExport().Value;
      }

      /// <inheritdoc/>
      public void AttatchToMainForm(System.Windows.Window dialog)
      {
         new WindowInteropHelper(dialog).Owner = this.mainForm.Handle;
      }

      /// <inheritdoc/>
      public bool ExistsDialog(object data)
      {
         return this.dialogFactories.Any(factory => Fits(factory.Metadata, data));
      }

      /// <inheritdoc/>
      public IList<ValidationMessage> Validate(object element)
      {
         List<ValidationMessage> messages = new List<ValidationMessage>();
         foreach (IDataErrorInfo errorInfo in GetElements(element).OfType<IDataErrorInfo>())
         {
            if (!string.IsNullOrEmpty(errorInfo.Error))
            {
               messages.Add(new ValidationMessage(null, errorInfo.Error));
            }

            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(errorInfo))
            {
               string error = errorInfo[property.Name];
               if (!string.IsNullOrEmpty(error))
               {
                  messages.Add(new ValidationMessage(property.Name, error));
               }
            }
         }

         return messages;
      }

      /// <inheritdoc/>
      public IEnumerable<TInterface> QueryElements<TInterface>()
         where TInterface : class, IBaseElement, IEntityId
      {
         return this.elements.OfType<TInterface>();
      }

      /// <summary>
      /// Finds the first factory that fits the data.
      /// </summary>
      private static ExportFactory<T, IEntityTypeAttribute> FindFactory<T>(
         IEnumerable<ExportFactory<T, IEntityTypeAttribute>> factories, object data)
      {
         ExportFactory<T, IEntityTypeAttribute> factory = factories.FirstOrDefault(f => Fits(f.Metadata, data));
         if (factory == null)
         {
            throw new DialogManagerEntityMapException("No " + typeof(T).Name + " is exported for " + data + ".", null);
         }

         return factory;
      }

      /// <summary>
      /// Determines whether one of the entity types holds the data, or all elements of a list.
      /// </summary>
      private static bool Fits(IEntityTypeAttribute metadata, object data)
      {
         IEnumerable<object> items = GetElements(data);
         return items.Any() && metadata.EntityType.Any(type => items.All(type.IsInstanceOfType));
      }

      /// <summary>
      /// Gets the elements of an IList, or the data as the one element.
      /// </summary>
      private static IEnumerable<object> GetElements(object data)
      {
         return data is IList ? ((IList)data).Cast<object>() : new[] { data };
      }
   }
}
