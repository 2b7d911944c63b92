using System;
using System.ComponentModel.Composition;
using torneTec.SystemDesk.DialogFoundationWPF.ViewModelBase;

namespace torneTec.SystemDesk.Components
{
   /// <summary>
   /// Same as EntityTypeAttribute, but exports under the IBaseViewModel contract. Repeat it once
   /// for each entity type the view model handles.
   /// </summary>
   [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
   [MetadataAttribute]
   public class EntityTypeAttributeWPF : ExportAttribute
   {
      private Type entityType;

      /// <summary>
      /// Initializes a new instance of the <see cref="EntityTypeAttributeWPF"/> class.
      /// </summary>
      /// <param name="entityType"></param>
      public EntityTypeAttributeWPF(Type entityType)
         : base(typeof(IBaseViewModel))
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
