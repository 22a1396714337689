using System.Windows.Forms;

namespace GoTool_2
{
    /// <summary>
    /// Asks the delimiter of a CSV file that has no schema.ini entry. The caller reads
    /// Cbo_Delimiter: items 0 to 3 are comma, semicolon, space and tab; any other text typed in
    /// the box is the delimiter itself. Cancel abandons the CSV.
    /// </summary>
    public partial class AskCsvDelimiter : Form
    {
        public AskCsvDelimiter()
        {
            InitializeComponent();
            Cbo_Delimiter.SelectedIndex = 0;
        }
    }
}
