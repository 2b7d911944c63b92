using System;
using System.ComponentModel.Composition;

namespace torneTec.SystemDesk.Components
{
   /// <summary>
   /// Used for indexing dialogs of the dialog manager.
   /// </summary>
   [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
   [MetadataAttribute]
   public class EntityTypeAttribute : ExportAttribute
   {
      /// <summary>
      /// Exports the class under the IPropertiesDialog contract. Because the attribute may repeat,
      /// MEF collects the EntityType values into an array, matching the Type[] of
      /// IEntityTypeAttribute.
      /// </summary>
      private Type entityType;

      /// <summary>
      /// Initializes a new instance of the <see cref="EntityTypeAttribute"/> class.
      /// </summary>
      /// <param name="entityType"></param>
      public EntityTypeAttribute(Type entityType)
         : base(typeof(IPropertiesDialog))
      {
         EntityType = entityType;
      }

      /// <summary>
      /// Gets the specific entity type.
      /// </summary>
      public Type EntityType
      {
         get { return this.entityType; }
         private set { this.entityType = value; }
      }
   }
}
