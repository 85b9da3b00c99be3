/*
 * Builds DataGridView text box and combo box columns from a DgvColumnProperty. Name, header text,
 * read-only, visibility and width are copied from it, and HeaderAlignmentEnum is mapped to a
 * header cell alignment. GetCellValue reads any cell as a string.
 */
using System.Windows.Forms;
using static 精算システム_維持補修.Util.UI.DgvColumnProperty;

namespace 精算システム_維持補修.Util.UI
{
    public class DataGridViewUitl
    {

        public static DataGridViewTextBoxColumn CreateTextBoxColumn(DgvTextBoxColumnProperty dgvColumnProperty)
        {
            DataGridViewTextBoxColumn txtCol = new DataGridViewTextBoxColumn();
            txtCol.Name = dgvColumnProperty.ColumnName;
            txtCol.HeaderText = dgvColumnProperty.Title;
            txtCol.ReadOnly = dgvColumnProperty.ReadOnly;
            txtCol.Visible = dgvColumnProperty.Visible;
            txtCol.Width = dgvColumnProperty.Width;

            // None, or any value without its own case, centres the header.
            switch (dgvColumnProperty.HeaderAlignment)
            {
                case HeaderAlignmentEnum.MiddleLeft:
                    txtCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    break;
                case HeaderAlignmentEnum.MiddleCenter:
                    txtCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
                case HeaderAlignmentEnum.MiddleRight:
                    txtCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;
                default:
                    txtCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
            }
            return txtCol;
        }

        public static DataGridViewComboBoxColumn CreateComboBoxColumn(DgvComboBoxColumnProperty dgvColumnProperty)
        {
            DataGridViewComboBoxColumn txtCol = new DataGridViewComboBoxColumn();
            // The numeric-key dictionary wins whenever it is set, and the string-key dictionary is
            // used only when it is null.
            if (dgvColumnProperty.DataSouceNumKey==null)
            {
                txtCol.DataSource = dgvColumnProperty.DataSouceStringKey;
            }
            else
            {
                txtCol.DataSource = dgvColumnProperty.DataSouceNumKey;
            }
            // The column reads each item's value and display text from members named CODE and NAME
            // on the bound data source.
            txtCol.ValueMember = "CODE";
            txtCol.DisplayMember = "NAME"; 
            txtCol.Name = dgvColumnProperty.ColumnName;
            txtCol.HeaderText = dgvColumnProperty.Title;
            txtCol.ReadOnly = dgvColumnProperty.ReadOnly;
            txtCol.Visible = dgvColumnProperty.Visible;
            txtCol.Width = dgvColumnProperty.Width;

            // Uses the same header alignment mapping as CreateTextBoxColumn.
            switch (dgvColumnProperty.HeaderAlignment)
            {
                case HeaderAlignmentEnum.MiddleLeft:
                    txtCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    break;
                case HeaderAlignmentEnum.MiddleCenter:
                    txtCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
                case HeaderAlignmentEnum.MiddleRight:
                    txtCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;
                default:
                    txtCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
            }
            return txtCol;
        }

        /// <summary>
        /// Cell値をstring型で返却
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static string GetCellValue(DataGridViewCell cell)
        {
            // Only null is caught here. DBNull.Value is not null, but its ToString also gives an
            // empty string.
            if (cell.Value == null)
            {
                return string.Empty;
            }
            else
            {
                return cell.Value.ToString();
            }
        }
    }
}
