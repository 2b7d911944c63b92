/*
 * Supplies the entities the tests use, together with the dialogs and the view model that are
 * exported for them. A Person reports errors only while its Name is empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.DialogFoundationWPF.ViewModelBase;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;

namespace Tests
{
   public class Person : IBaseElement, IEntityId, IDataErrorInfo
   {
      public string Name { get; set; }

      public string Error
      {
         get { return string.IsNullOrEmpty(Name) ? "incomplete" : null; }
      }

      public string this[string columnName]
      {
         get { return columnName == "Name" && string.IsNullOrEmpty(Name) ? "required" : null; }
      }
   }

   /// <summary>
   /// An Employee fits wherever a Person does.
   /// </summary>
   public class Employee : Person
   {
   }

   public class Company : IBaseElement, IEntityId
   {
   }

   public class Refused
   {
   }

   /// <summary>
   /// Closes itself with <see cref="Result"/> when shown.
   /// </summary>
   [EntityType(typeof(Person))]
   public class PersonDialog : Form, IPropertiesDialog
   {
      /// <summary>
      /// These are static, so they are shared by all tests, and each new dialog overwrites Last.
      /// </summary>
      public static DialogResult Result;
      public static PersonDialog Last;

      public PersonDialog()
      {
         Last = this;
         // The dialog closes as soon as it is shown, so ShowDialog returns without anyone
         // clicking.
         Shown += (sender, e) => DialogResult = Result;
      }

      public object Data { get; private set; }

      public object DataObject
      {
         set { Data = value; }
      }

      public IDialogManager DialogManager { get; set; }
   }

   [EntityType(typeof(Refused))]
   public class RefusingDialog : Form, IPropertiesDialog
   {
      public object DataObject
      {
         // The setter always throws, so the manager's wrapping of refused data can be tested.
         set { throw new ArgumentException(); }
      }

      public IDialogManager DialogManager { get; set; }
   }

   [EntityTypeAttributeWPF(typeof(Person))]
   public class PersonViewModel : IBaseViewModel
   {
   }
}
