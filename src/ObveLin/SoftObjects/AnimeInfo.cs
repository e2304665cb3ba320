/*
 * Holds the text details of one anime entry. The constructor sets all eight backing fields to
 * empty strings, so a new instance never returns null. The properties read and write their fields
 * directly with no checks, so a caller can still assign null or any text afterwards.
 */
using System;

namespace ObveLin.SoftObjects
{
    /// <summary>
    /// Every value, including Year and Rating, is kept as a string and never parsed, so text such
    /// as "2004" or "8.5" is stored exactly as given.
    /// </summary>
    public class AnimeInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AnimeInfo()
        {
            Title           = string.Empty;
            Type            = string.Empty;
            Categories      = string.Empty;
            Description     = string.Empty;
            Link            = string.Empty;
            Image           = string.Empty;
            Year            = string.Empty;
            Rating          = string.Empty;
        }

        #region Private Field
        private string _title;
        private string _type;
        private string _categories;
        private string _description;
        private string _link;
        private string _image;
        private string _year;
        private string _rating;
        #endregion

        #region Public Properties

        public string Year
        {
            get { return _year; }
            set { _year = value; }
        }

        public string Image
        {
            get { return _image; }
            set { _image = value; }
        }

        /// <summary>
        /// Link and Image are stored as given, with no check that they hold a valid address.
        /// </summary>
        public string Link
        {
            get { return _link; }
            set { _link = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string Categories
        {
            get { return _categories; }
            set { _categories = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Rating
        {
            get { return _rating; }
            set { _rating = value; }
        }

        #endregion
    }
}
