/*
 * Represents a NewAnime row of the MetaDataModel as an Entity Framework object with one stored
 * value, its Guid key ID. The setter brackets the write with change notifications from the base
 * EntityObject, which an attached context uses to track the original and current key.
 */
using System;
namespace ObveLin.Models
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MetaDataModel", Name="NewAnime")]
    [global::System.Serializable()]
    public class NewAnime : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Must come before the field changes so the original key is captured; a key change
                // on an entity already tracked as unchanged or modified is refused here with an
                // exception.
                this.ReportPropertyChanging("ID");
                this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.Guid _ID;

        #endregion
    }
}
