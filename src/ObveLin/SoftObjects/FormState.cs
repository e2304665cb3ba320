/*
 * Holds a window's saved size, position, maximized flag and column widths. An instance starts
 * either from the parameterless constructor and then InitDefaultValues, or from the constructor
 * that takes every value. InitDefaultValues centers a 950 by 506 window on the primary screen. It
 * also fills ten column widths.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObveLin.SoftObjects
{
    public class FormState
    {

        // This is where we store the data to be saved.
        private int width;
        private int height;
        private int locationX;
        private int locationY;
        private bool isMaximize;
        private List<int> columnsTaskWidth;
        private int animeListWidth;

        /// <summary>
        /// Leaves the numbers at zero, IsMaximize false and ColumnsTaskWidth null until
        /// InitDefaultValues runs or the properties are set.
        /// </summary>
        public FormState() { }

        /// <summary>
        /// Constructor with params
        /// </summary>
        public FormState(int width, int height, int locationX, int locationY, bool isMaximize, List<int> columnsTaskWidth, int animeListWidth)
        {
            Width = width;
            Height = height;
            LocationX = locationX;
            LocationY = locationY;
            IsMaximize = isMaximize;
            // Stores the caller's list reference, so later changes the caller makes to that list
            // show up here.
            ColumnsTaskWidth = columnsTaskWidth;
            AnimeListWidth = animeListWidth;
        }

        #region Properties

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        public int LocationX
        {
            get { return locationX; }
            set { locationX = value; }
        }

        public int LocationY
        {
            get { return locationY; }
            set { locationY = value; }
        }

        public bool IsMaximize
        {
            get { return isMaximize; }
            set { isMaximize = value; }
        }

        public List<int> ColumnsTaskWidth
        {
            get { return columnsTaskWidth; }
            set { columnsTaskWidth = value; }
        }

        public int AnimeListWidth
        {
            get { return animeListWidth; }
            set { animeListWidth = value; }
        }

        #endregion

        public void InitDefaultValues()
        {
            width       = 950;
            height      = 506;
            // The width must be set before this line because the centering uses it. On a
            // 1920-pixel-wide screen, (1920 - 950) / 2 = 485; a screen narrower than 950 gives a
            // negative X.
            locationX   = (Screen.PrimaryScreen.Bounds.Width - width) / 2;
            // On a 1080-pixel-high screen, (1080 - 506) / 2 = 287.
            locationY   = (Screen.PrimaryScreen.Bounds.Height - height) / 2;
            isMaximize  = false;
            // Replaces any earlier list with ten widths. Each width is identified only by its
            // position in the list.
            columnsTaskWidth = new List<int>();
            columnsTaskWidth.Add(150);
            columnsTaskWidth.Add(50);
            columnsTaskWidth.Add(40);
            columnsTaskWidth.Add(210);
            columnsTaskWidth.Add(80);
            columnsTaskWidth.Add(80);
            columnsTaskWidth.Add(90);
            columnsTaskWidth.Add(90);
            columnsTaskWidth.Add(150);
            columnsTaskWidth.Add(100);
            animeListWidth = 172;
        }
    }
}
