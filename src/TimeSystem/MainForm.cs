/*
 * Main window: it shows a read-only grid under a menu whose Export items pass the grid by
 * reference to DataGridViewOutput's text, XML and Excel exporters. On load, it fills the grid with
 * the first table returned by the employee data object's GetList for an empty argument.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using TimeSystem.DALFactory;

namespace TimeSystem
{
    /// <summary>
    /// 主窗口: lists the employees read through the data layer and exports the grid.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>The program's string resources (MainForm.resx).</summary>
        public static ResourceManager RM = new ResourceManager(typeof(MainForm));

        public DataGridView grid = new DataGridView();

        public MainForm()
        {
            Text = "TimeSystem";
            Width = 900;
            Height = 600;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            var export = new ToolStripMenuItem("Export");
            export.DropDownItems.Add("Text...", null, (s, e) => DataGridViewOutput.OutputText(ref grid));
            export.DropDownItems.Add("XML...", null, (s, e) => DataGridViewOutput.OutputXML(ref grid));
            export.DropDownItems.Add("Excel", null, (s, e) => DataGridViewOutput.Export2Excel(ref grid, true));
            export.DropDownItems.Add("Excel file...", null, (s, e) => DataGridViewOutput.Export2ExcelFile(ref grid, 4, 0));
            var menu = new MenuStrip();
            menu.Items.Add(export);
            // The menu is added after the grid, so it docks to the top first and the fill-docked
            // grid takes only the space below it instead of lying underneath.
            Controls.Add(grid);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            grid.DataSource = DataAccess.Createhum_employee().GetList("").Tables[0];
        }
    }
}
