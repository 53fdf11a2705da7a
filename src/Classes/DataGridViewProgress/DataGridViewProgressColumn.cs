using System.Drawing;
using System.Windows.Forms;

namespace BootWhats.Classes.DataGridViewProgress
{
    /// <summary>
    /// Grid column whose cells draw an int percentage as a bar (DataGridViewProgressCell).
    /// </summary>
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
        {
            CellTemplate = new DataGridViewProgressCell();
        }

        public Color ProgressBarColor
        {
            get { return ((DataGridViewProgressCell)CellTemplate).ProgressBarColor; }
            set { ((DataGridViewProgressCell)CellTemplate).ProgressBarColor = value; }
        }
    }
}
