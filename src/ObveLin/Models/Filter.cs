/*
 * Defines the Filter entity, a named set of show-selection settings stored through an Entity
 * Framework object context, plus static helpers that read and write filters. Every scalar setter
 * reports the change before and after storing the value, so a context tracking the object can
 * record it. Each static helper opens its own AnimeDownloaderContext, does one query or save, and
 * disposes it before returning. Filters are matched by Name, the entity key. Write helpers turn
 * exceptions and empty saves into OperationResult values instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace ObveLin.Models
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MetaDataModel", Name="Filter")]
    [global::System.Serializable()]
    public class Filter : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Filter object.
        /// </summary>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="rating">Initial value of the Rating property.</param>
        /// <param name="isOnlyShowBookmarks">Initial value of the IsOnlyShowBookmarks property.</param>
        /// <param name="isOnlyShownewAnime">Initial value of the IsOnlyShownewAnime property.</param>
        /// <param name="filterOperator">Initial value of the FilterOperator property.</param>
        /// <param name="genresMustHas">Initial value of the GenresMustHas property.</param>
        /// <param name="genresMustNotHas">Initial value of the GenresMustNotHas property.</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public static Filter CreateFilter(global::System.String name, global::System.String title, global::System.String type, global::System.String description, global::System.Double rating, global::System.Boolean isOnlyShowBookmarks, global::System.Boolean isOnlyShownewAnime, global::System.String filterOperator, global::System.String genresMustHas, global::System.String genresMustNotHas)
        {
            // Every value goes through its property setter, not the backing field, so change
            // notifications fire. A null string argument makes its setter throw partway through,
            // leaving this method without a result.
            Filter filter = new Filter();
            filter.Name = name;
            filter.Title = title;
            filter.Type = type;
            filter.Description = description;
            filter.Rating = rating;
            filter.IsOnlyShowBookmarks = isOnlyShowBookmarks;
            filter.IsOnlyShownewAnime = isOnlyShownewAnime;
            filter.FilterOperator = filterOperator;
            filter.GenresMustHas = genresMustHas;
            filter.GenresMustNotHas = genresMustNotHas;
            return filter;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Calling this before the value changes lets a tracking context capture the old
                // state; it also stops edits to this key property on an object the context is
                // already tracking.
                this.ReportPropertyChanging("Name");
                // With isNullable false, SetValidValue throws on null instead of storing it; an
                // empty string is still accepted.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                // Sent only after the field is written, so listeners reading Name see the new
                // value.
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Backing field for the entity key that Single, Update and Delete all search on.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                this.ReportPropertyChanging("Title");
                // Same null rule as Name: Title can be empty but never null.
                this._Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Title");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.String _Title;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            set
            {
                this.ReportPropertyChanging("Type");
                // Type is free text; this setter checks only that it is not null.
                this._Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Type");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.String _Type;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // Description must also be non-null, so callers with no text should pass an empty
                // string.
                this._Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.String _Description;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.Double Rating
        {
            get
            {
                return _Rating;
            }
            set
            {
                this.ReportPropertyChanging("Rating");
                // This overload for a value type only passes the number through, so any double,
                // including a negative or NaN, is stored unchanged.
                this._Rating = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Rating");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.Double _Rating;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.Boolean IsOnlyShowBookmarks
        {
            get
            {
                return _IsOnlyShowBookmarks;
            }
            set
            {
                this.ReportPropertyChanging("IsOnlyShowBookmarks");
                // Booleans need no null check; the change events alone make the edit visible to
                // tracking.
                this._IsOnlyShowBookmarks = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsOnlyShowBookmarks");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.Boolean _IsOnlyShowBookmarks;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.Boolean IsOnlyShownewAnime
        {
            get
            {
                return _IsOnlyShownewAnime;
            }
            set
            {
                this.ReportPropertyChanging("IsOnlyShownewAnime");
                // Handled like IsOnlyShowBookmarks: the flag is stored unchanged and the change
                // events fire.
                this._IsOnlyShownewAnime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsOnlyShownewAnime");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.Boolean _IsOnlyShownewAnime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.String FilterOperator
        {
            get
            {
                return _FilterOperator;
            }
            set
            {
                this.ReportPropertyChanging("FilterOperator");
                // Any non-null text is accepted here, so this setter does not restrict which
                // operator values are valid.
                this._FilterOperator = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FilterOperator");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.String _FilterOperator;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.String GenresMustHas
        {
            get
            {
                return _GenresMustHas;
            }
            set
            {
                this.ReportPropertyChanging("GenresMustHas");
                // The required genres are held as one string, not a collection; only null is
                // rejected here.
                this._GenresMustHas = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GenresMustHas");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.String _GenresMustHas;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.String GenresMustNotHas
        {
            get
            {
                return _GenresMustNotHas;
            }
            set
            {
                this.ReportPropertyChanging("GenresMustNotHas");
                // Kept separate from GenresMustHas, so one filter can carry both a required and an
                // excluded genre string.
                this._GenresMustNotHas = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GenresMustNotHas");
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.String _GenresMustNotHas;

        #endregion

        //- Custom Code -//


        /// <summary>
        /// returns a filter by it's name
        /// </summary>
        /// <returns>filter object or null if not found</returns>
        public static Filter Single(string name)
        {
            // A new context per call means the returned Filter is not tracked by any open context
            // once this method returns.
            using (AnimeDownloaderContext db = new AnimeDownloaderContext())
            {
                // Both sides are trimmed, so a stored "Action " matches the argument " Action"; a
                // null name throws here, and no try block catches it.
                return db.GetFilters().FirstOrDefault(x => x.Name.Trim().CompareTo(name.Trim())== 0);
            }
        }

        public static List<Filter> Select()
        {
            using (AnimeDownloaderContext db = new AnimeDownloaderContext())
            {
                // ToList runs the query inside the using block, before the context is disposed,
                // and returns filters sorted by Name.
                return db.GetFilters().OrderBy(x => x.Name).ToList();
            }
        }

        public static OperationResult Insert(Filter filter)
        {
            // Any exception in this block, from opening the context through saving, becomes
            // Failed.
            try
            {
                using (AnimeDownloaderContext db = new AnimeDownloaderContext())
                {
                    // The filter must not already be attached to another context; this context
                    // takes it as a new row for the next save.
                    db.AddFilter(filter);
                    // SaveChanges returns the count of written rows, so a save that writes nothing
                    // reports Failed.
                    if (db.SaveChanges() > 0)
                        return OperationResult.Successful;
                    return OperationResult.Failed;
                }
            }
            catch
            {
                // This also covers a save rejected because a filter with the same Name key already
                // exists.
                return OperationResult.Failed;
            }
        }

        public static OperationResult Update(Filter filter)
        {
            try
            {
                using (AnimeDownloaderContext db = new AnimeDownloaderContext())
                {
                    // The match here uses the untrimmed Name, unlike Single, so "Action " and
                    // "Action" are different filters to Update.
                    Filter filter_to_update = db.GetFilters().Where(x => x.Name.CompareTo(filter.Name) == 0).FirstOrDefault();
                    // NotFound is returned without writing anything when no stored filter has this
                    // exact Name.
                    if (filter_to_update != null)
                    {
                        // The entity set name comes from the loaded entity's key, and
                        // ApplyPropertyChanges copies the incoming object's scalar values onto
                        // that tracked entity so the save writes them.
                        db.ApplyPropertyChanges(filter_to_update.EntityKey.EntitySetName, filter);
                        // When every incoming value equals the stored one, nothing changes,
                        // SaveChanges returns 0, and the update reports Failed.
                        if (db.SaveChanges() > 0)
                            return OperationResult.Successful;
                        return OperationResult.Failed;
                    }
                    else
                        return OperationResult.NotFound;
                }
            }
            catch
            {
                // Exceptions from loading or saving, such as a null argument at filter.Name, are
                // reported as Failed.
                return OperationResult.Failed;
            }
        }

        public static OperationResult Delete(string name)
        {
            try
            {
                using (AnimeDownloaderContext db = new AnimeDownloaderContext())
                {
                    // As in Update, the lookup compares the name as given, with no trimming,
                    // against each stored Name.
                    Filter filter_to_delete = db.GetFilters().Where(x=>x.Name.CompareTo(name) == 0).FirstOrDefault();
                    
                    if (filter_to_delete != null)
                    {
                        // Marks the loaded entity for deletion; the row is removed only when
                        // SaveChanges runs.
                        db.DeleteObject(filter_to_delete);

                        // SaveChanges returns a count that is never negative, so every save that
                        // returns counts as Successful; only an exception leads to Failed.
                        if (db.SaveChanges() >= 0)
                            return OperationResult.Successful;
                        return OperationResult.Failed;
                    }
                    else
                        return OperationResult.NotFound;                    
                }
            }
            catch
            {
                // Errors while querying or deleting end up here and return Failed, not an
                // exception.
                return OperationResult.Failed;
            }
        }
    }

    #endregion
    
}
