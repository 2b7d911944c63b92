using System;
using System.Collections;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows.Forms;
using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.Components.DialogManager;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;

namespace Example
{
   /// <summary>
   /// A customer to edit.
   /// </summary>
   public class Customer
   {
      public string Name { get; set; }

      public string City { get; set; }
   }

   /// <summary>
   /// The properties dialog of the customers: a property grid and an OK button.
   /// </summary>
   [EntityType(typeof(Customer))]
   public class CustomerDialog : Form, IPropertiesDialog
   {
      private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };

      public CustomerDialog()
      {
         Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
         Controls.Add(this.grid);
         Controls.Add(ok);
         AcceptButton = ok;
      }

      public object DataObject
      {
         set { this.grid.SelectedObjects = ((IList)value).Cast<object>().ToArray(); }
      }

      public IDialogManager DialogManager { get; set; }
   }

   /// <summary>
   /// Does the host's part: creates the dialog manager and edits the customers named on the command line.
   /// </summary>
   public static class Program
   {
      [STAThread]
      public static void Main(string[] args)
      {
         Customer[] customers = args.Select(name => new Customer { Name = name }).ToArray();
         new EntityDialogManager(new AssemblyCatalog(typeof(Program).Assembly), null, new IBaseElement[0]);
         bool saved = new EntityPropertyEditor().EditComponent(customers);
         foreach (Customer customer in customers)
         {
            Console.WriteLine("{0}: {1}, {2}", saved ? "Saved" : "Not saved", customer.Name, customer.City);
         }
      }
   }
}
