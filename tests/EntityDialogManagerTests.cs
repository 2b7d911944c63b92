/*
 * Tests drive the dialog manager both directly and through the property editor that its
 * constructor registers. Test parts from the same assembly are found by the catalog and chosen by
 * the entity types they carry. Each test reads what the last person dialog was given through
 * static fields.
 */
using System;
using System.Collections;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows.Forms;
using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.Components.DialogManager;
using torneTec.SystemDesk.Components.DialogManager.Exceptions;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using Xunit;

namespace Tests
{
   public class EntityDialogManagerTests
   {
      private static readonly Person Anna = new Person { Name = "Anna" };
      private static readonly Employee Ben = new Employee { Name = "Ben" };
      private static readonly Company Acme = new Company();

      /// <summary>
      /// xUnit builds a new test class instance per test, so every test gets a fresh manager, and
      /// that manager is the one the editor uses.
      /// </summary>
      private readonly EntityDialogManager manager = new EntityDialogManager(
         new AssemblyCatalog(typeof(Person).Assembly), null, new IBaseElement[] { Anna, Acme, Ben });

      [Fact]
      public void EditComponentShowsTheDialogOfOneEntityOrOfAList()
      {
         // The dialog closes itself with this result once shown, so it has to be set before the
         // edit starts.
         PersonDialog.Result = DialogResult.OK;
         Assert.True(new EntityPropertyEditor().EditComponent(Anna));
         // The test expects a single entity to reach the dialog inside a list.
         Assert.Equal(new object[] { Anna }, ((IList)PersonDialog.Last.Data).Cast<object>());
         Assert.Same(this.manager, PersonDialog.Last.DialogManager);
         // ShowDialog disposes the dialog when it returns, whatever the result.
         Assert.True(PersonDialog.Last.IsDisposed);

         PersonDialog.Result = DialogResult.Cancel;
         IList persons = new ArrayList { Anna, Ben };
         Assert.False(new EntityPropertyEditor().EditComponent(persons));
         Assert.Same(persons, PersonDialog.Last.Data);
      }

      [Fact]
      public void DataThatNoDialogFitsIsNotEdited()
      {
         // The mixed list fails because no single entity type holds both Anna and Acme. The empty
         // list fails because Fits needs at least one item. Acme fails because no dialog is
         // exported for Company.
         foreach (object data in new object[] { new ArrayList { Anna, Acme }, new ArrayList(), Acme })
         {
            Assert.False(new EntityPropertyEditor().EditComponent(data));
            Assert.Throws<DialogManagerEntityMapException>(() => this.manager.ShowDialog(data));
         }
      }

      [Fact]
      public void ADialogThatRefusesItsDataGivesAPageException()
      {
         // The ArgumentException from the dialog's setter is wrapped, and the dialog is disposed
         // first.
         Exception exception = Assert.Throws<DialogManagerPageException>(() => this.manager.ShowDialog(new Refused()));
         Assert.IsType<ArgumentException>(exception.InnerException);
      }

      [Fact]
      public void GetViewModelForBaseElementMakesTheFittingViewModel()
      {
         // Ben is an Employee, and an Employee is also a Person, so the Person view model fits
         // him.
         Assert.IsType<PersonViewModel>(this.manager.GetViewModelForBaseElement(Ben));
         Assert.Throws<DialogManagerEntityMapException>(() => this.manager.GetViewModelForBaseElement(Acme));
      }

      [Fact]
      public void ValidateGathersTheErrorsOfEachElement()
      {
         // Only the nameless person has errors: "incomplete" for the whole element comes first,
         // then "required" for Name. Acme is skipped because it does not implement IDataErrorInfo.
         var messages = this.manager.Validate(new ArrayList { Anna, new Person(), Acme });
         Assert.Equal(new[] { null, "Name" }, messages.Select(message => message.PropertyName));
         Assert.Equal(new[] { "incomplete", "required" }, messages.Select(message => message.Message));
         Assert.Empty(this.manager.Validate(Anna));
      }

      [Fact]
      public void QueryElementsGivesTheElementsOfTheInterface()
      {
         // Acme is filtered out, and Anna and Ben keep the order they were given to the manager.
         Assert.Equal(new Person[] { Anna, Ben }, this.manager.QueryElements<Person>());
      }
   }
}
