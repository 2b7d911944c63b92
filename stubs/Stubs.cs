// Stand-ins for outside code that no registry serves, with only the members that src calls: the Core
// library's base exception, the WPF dialog foundation's view model and validation message, the entity
// foundation's interfaces, and WPF's Window and WindowInteropHelper (Mono has no WPF; not rebuilt).
using System;

namespace torneTec.SystemDesk.Core.Exceptions
{
   /// <summary>
   /// Stand-in for the Core library's base exception.
   /// </summary>
   public class BaseException : Exception
   {
      public BaseException(string msg, Exception innerException)
         : base(msg, innerException)
      {
      }
   }
}

namespace torneTec.SystemDesk.DialogFoundationWPF.ViewModelBase
{
   /// <summary>
   /// Stand-in for the view model interface.
   /// </summary>
   public interface IBaseViewModel
   {
   }
}

namespace torneTec.SystemDesk.DialogFoundationWPF.DialogBase.Helper
{
   /// <summary>
   /// Stand-in for the validation message: an error of a property, or of the whole element where it is null.
   /// </summary>
   public class ValidationMessage
   {
      public ValidationMessage(string propertyName, string message)
      {
         PropertyName = propertyName;
         Message = message;
      }

      public string PropertyName { get; private set; }

      public string Message { get; private set; }
   }
}

namespace torneTec.SystemDesk.Entities.EntityFoundation.Core
{
   /// <summary>
   /// Stand-in for the base element.
   /// </summary>
   public interface IBaseElement
   {
   }

   /// <summary>
   /// Stand-in for the entity id.
   /// </summary>
   public interface IEntityId
   {
   }
}

namespace System.Windows
{
   /// <summary>
   /// Stand-in for WPF's Window.
   /// </summary>
   public class Window
   {
   }
}

namespace System.Windows.Interop
{
   /// <summary>
   /// Stand-in for WPF's WindowInteropHelper.
   /// </summary>
   public class WindowInteropHelper
   {
      public WindowInteropHelper(Window window)
      {
      }

      public IntPtr Owner { get; set; }
   }
}
