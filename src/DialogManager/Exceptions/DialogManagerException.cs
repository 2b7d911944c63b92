using System;
using torneTec.SystemDesk.Core.Exceptions;

namespace torneTec.SystemDesk.Components.DialogManager.Exceptions
{
   /// <summary>
   /// Exception will be thrown when an invoked dialog manager method fails..
   /// </summary>
   public class DialogManagerException : BaseException
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="DialogManagerException"/> class. 
      /// </summary>
      /// <param name="msg">The description of the exception.</param>
      /// <param name="innerException">The original exception.</param>
      public DialogManagerException(string msg, Exception innerException)
         : base(msg, innerException)
      {
      }
   }

   /// <summary>
   /// Exception will be thrown if the dialog could not found in the given entity type.
   /// </summary>
   public class DialogManagerEntityMapException : DialogManagerException
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="DialogManagerEntityMapException"/> class.
      /// </summary>
      /// <param name="msg">The description of the exception.</param>
      /// <param name="innerException">The original exception.</param>
      public DialogManagerEntityMapException(string msg, Exception innerException)
         : base(msg, innerException)
      {
      }
   }

   /// <summary>
   /// Exception will be thrown if the dialog could not found in the given entity type.
   /// </summary>
   public class DialogManagerPageException : DialogManagerException
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="DialogManagerPageException"/> class.
      /// </summary>
      /// <param name="msg">The description of the exception.</param>
      /// <param name="innerException">The original exception.</param>
      public DialogManagerPageException(string msg, Exception innerException)
         : base(msg, innerException)
      {
      }
   }
}
