// Stand-in for the ObjectListView library (BrightIdeasSoftware), written for ManagerUI; not the original code.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace BrightIdeasSoftware
{
    /// <summary>Returns the value a column shows for a model object.</summary>
    public delegate object AspectGetterDelegate(object rowObject);

    /// <summary>
    /// Returns the image of a row's first cell: an image-list key (string) or an image index (int);
    /// null means no image.
    /// </summary>
    public delegate object ImageGetterDelegate(object rowObject);

    /// <summary>
    /// A column of an <see cref="ObjectListView"/>. Its cell text comes from
    /// <see cref="AspectGetter"/> or, when that is null, from the property or field named by
    /// <see cref="AspectName"/>.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        /// <summary>How a button is sized inside its cell (stored only; buttons are not drawn).</summary>
        public enum ButtonSizingMode
        {
            FixedBounds,
            CellBounds,
            TextBounds
        }

        public OLVColumn()
        {
            IsEditable = true;
            Sortable = true;
            ButtonSizing = ButtonSizingMode.TextBounds;
        }

        public AspectGetterDelegate AspectGetter { get; set; }

        /// <summary>Used for the first column of a row only.</summary>
        public ImageGetterDelegate ImageGetter { get; set; }

        public string AspectName { get; set; }

        /// <summary>
        /// When true, a left click on a cell of this column whose text is not empty raises
        /// <see cref="ObjectListView.ButtonClick"/>.
        /// </summary>
        public bool IsButton { get; set; }

        public ButtonSizingMode ButtonSizing { get; set; }

        /// <summary>Stored only; this stand-in has no cell editing.</summary>
        public bool IsEditable { get; set; }

        /// <summary>Stored only; this stand-in does not sort.</summary>
        public bool Sortable { get; set; }

        /// <summary>When true the column is widened to fill the list's free width on resize.</summary>
        public bool FillsFreeSpace { get; set; }

        /// <summary>Lower bound used when the column fills free space.</summary>
        public int MinimumWidth { get; set; }

        /// <summary>Stored only.</summary>
        public bool WordWrap { get; set; }

        /// <summary>The value of this column for a model: AspectGetter, else AspectName, else null.</summary>
        internal object GetValue(object model)
        {
            if (AspectGetter != null)
                return AspectGetter(model);
            if (model == null || string.IsNullOrEmpty(AspectName))
                return null;

            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            Type type = model.GetType();
            PropertyInfo property = type.GetProperty(AspectName, flags);
            if (property != null && property.GetIndexParameters().Length == 0)
                return property.GetValue(model, null);
            FieldInfo field = type.GetField(AspectName, flags);
            if (field != null)
                return field.GetValue(model);
            return null;
        }

        /// <summary>The cell text of this column for a model; null values give "".</summary>
        internal string GetText(object model)
        {
            object value = GetValue(model);
            return value == null ? string.Empty : (value.ToString() ?? string.Empty);
        }
    }

    /// <summary>
    /// Draws a cell as a push button. This stand-in list does not owner-draw, so the list never
    /// calls a renderer; the class exists so that renderers derived from it compile and can be
    /// used on their own.
    /// </summary>
    public class ColumnButtonRenderer
    {
        public ColumnButtonRenderer()
        {
            SizingMode = OLVColumn.ButtonSizingMode.TextBounds;
        }

        public OLVColumn.ButtonSizingMode SizingMode { get; set; }

        /// <summary>Draws the button face into <paramref name="r"/>.</summary>
        protected virtual void DrawImageAndText(Graphics g, Rectangle r)
        {
            ButtonRenderer.DrawButton(g, r, PushButtonState.Normal);
        }
    }
}
