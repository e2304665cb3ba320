/*
 * Stores application settings as key/value rows through Entity Framework and adds static helpers
 * to read and change them. Each helper opens its own AnimeDownloaderContext and disposes it before
 * returning, so the entities it hands out are not attached to a live context. An update looks up
 * each key, changes the tracked entity's Value, and commits every change in one SaveChanges,
 * reporting the outcome as an OperationResult instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace ObveLin.Models
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MetaDataModel", Name="Option")]
    [global::System.Serializable()]
    public class Option : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.String Key
        {
            get
            {
                return _Key;
            }
            set
            {
                this.ReportPropertyChanging("Key");
                // Key is the entity key and may not be null; because it is the key, it cannot be
                // changed once the option is tracked by a context.
                this._Key = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Key");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.String _Key;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.String Value
        {
            get
            {
                return _Value;
            }
            set
            {
                this.ReportPropertyChanging("Value");
                this._Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Value");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.String _Value;

        #endregion

        //- Custom Code -//


        /// <summary>
        /// Returns every stored option, materialized with ToList before the context is disposed.
        /// </summary>
        public static List<Option> Select()
        {
            using (AnimeDownloaderContext db = new AnimeDownloaderContext())
            {
                return db.GetOptions().ToList();
            }
        }

        /// <summary>
        /// Writes each value onto the option with its key, all in one SaveChanges. A key that is
        /// not stored is skipped and makes the result NotFound.
        /// </summary>
        public static OperationResult Update(List<KeyValuePair<string, string>> options)
        {
            try
            {
                using (AnimeDownloaderContext db = new AnimeDownloaderContext())
                {
                    // Starts as Successful and can only turn to NotFound; once any key is missing
                    // it stays NotFound even if later keys match.
                    OperationResult result = OperationResult.Successful;
                    foreach (KeyValuePair<string, string> pair in options)
                    {
                        // Runs one query per pair, and a key given twice finds the same tracked
                        // entity, so the last value wins. With keys a and b where only a exists, a
                        // is changed, b is skipped, the save still runs and NotFound is returned.
                        Option option_to_update = db.GetOptions().Where(x => x.Key == pair.Key).FirstOrDefault();
                        if (option_to_update != null)
                            option_to_update.Value = pair.Value;
                        else
                            result = OperationResult.NotFound;
                    }
                    // Runs even after a missing key, so matched keys are still written; an
                    // exception thrown here is caught below.
                    db.SaveChanges();
                    return result;
                }
            }
            catch
            {
                // Any exception becomes Failed: a null list, a null value rejected by the Value
                // setter, or a database error. A throw before or during SaveChanges leaves the
                // stored options unchanged.
                return OperationResult.Failed;
            }
        }

        public static OperationResult Update(string key, string value)
        {
            return Update(new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(key, value) });
        }
    }
}
