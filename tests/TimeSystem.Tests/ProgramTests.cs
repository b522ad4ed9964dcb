/*
 * Drives the TimeSystem program's Windows Forms code under Mono: the main window, the
 * DataGridViewOutput exports to text, XML and .xls files, and the date-time grid column. Exports
 * open modal dialogs, so a Dialogs object is created around each export. Its timer keeps finding
 * the open forms and answers them through Mono's private dialog classes: it types the save path,
 * chooses the folder, or closes a message box after recording its text. Each test instance gets an
 * empty temporary folder for the files, which Dispose deletes, and the spreadsheets are read back
 * with NPOI to check cell values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TimeSystem.Control;
using TimeSystem.DALFactory;
using Xunit;

namespace TimeSystem.Tests
{
    /// <summary>Answers the program's dialogs as a user would: the save and folder dialogs and message boxes.</summary>
    internal sealed class Dialogs : IDisposable
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        public string SavePath, Folder;
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread from the message loop, and a modal
        /// ShowDialog runs its own loop. So Answer still runs while an export waits on its dialog,
        /// looking again every 50 ms.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };

        public Dialogs()
        {
            timer.Tick += Answer;
            timer.Start();
        }

        void Answer(object sender, EventArgs e)
        {
            // Copied first because closing a form, which setting DialogResult on a modal form
            // does, can change Application.OpenForms during the loop.
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    // The message text sits in a private field of Mono's message box form; it is
                    // recorded before the box is closed with OK.
                    Messages.Add((string)form.GetType().GetField("msgbox_text", Private).GetValue(form));
                    form.DialogResult = DialogResult.OK;
                }
                else if (form.GetType().Name == "DialogForm")
                {
                    var controls = new List<System.Windows.Forms.Control>();
                    foreach (System.Windows.Forms.Control c in form.Controls) controls.Add(c);
                    // A folder browser is recognised by its tree view child. The chosen Folder is
                    // written into the dialog's private selectedPath before OK, and continue keeps
                    // the form from being handled as a save dialog.
                    var tree = controls.Find(c => c.GetType().Name == "FolderBrowserTreeView");
                    if (tree != null)
                    {
                        object dialog = tree.GetType().GetField("parentDialog", Private).GetValue(tree);
                        typeof(FolderBrowserDialog).GetField("selectedPath", Private).SetValue(dialog, Folder);
                        form.DialogResult = DialogResult.OK;
                        continue;
                    }
                    // Any other dialog form is taken for a save dialog. The file name box is the
                    // editable combo box that is not the directory combo; the full SavePath is
                    // typed there, then the button labelled Save is clicked.
                    var name = (ComboBox)controls.Find(c => c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList && !(c.GetType().Name == "DirComboBox"));
                    name.Text = SavePath;
                    ((Button)controls.Find(c => c is Button && c.Text == "Save")).PerformClick();
                }
            }
        }

        public void Dispose()
        {
            // After disposal no more dialogs are answered, so each export has to finish inside its
            // using block.
            timer.Dispose();
        }
    }

    /// <summary>TimeSystem.exe: its main window, the grid exports and the grid time column.</summary>
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test writes into its own empty
        /// folder; Dispose removes the folder with everything in it.
        /// </summary>
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// New-row entry is off, so Rows holds only the given rows. Each header serves as both the
        /// column's name and its header text.
        /// </summary>
        static DataGridView Grid(string[] headers, params object[][] rows)
        {
            var grid = new DataGridView { AllowUserToAddRows = false };
            foreach (string h in headers) grid.Columns.Add(h, h);
            foreach (object[] row in rows) grid.Rows.Add(row);
            return grid;
        }

        /// <summary>
        /// Opens the workbook and returns one row of one sheet; NPOI gives null for a row that was
        /// never written.
        /// </summary>
        static IRow Row(string file, int sheet, int row) => new HSSFWorkbook(File.OpenRead(file)).GetSheetAt(sheet).GetRow(row);

        static readonly string[] Headers = { "Name", "Dept", "EmpID", "Hours" };

        [Fact]
        public void MainWindowListsEmployeesReadThroughTheDataLayer()
        {
            // Both employees set l7 to l10 to When, so no date goes in as DateTime.MinValue. The
            // main window must then show exactly these two, so the table has to hold nothing else.
            var employees = DataAccess.Createhum_employee();
            int first = employees.Add(new Model.hum_employee { EmpNo = "0001", EmpName = "张三", l7 = Crud.When, l8 = Crud.When, l9 = Crud.When, l10 = Crud.When });
            int second = employees.Add(new Model.hum_employee { EmpNo = "0002", EmpName = "Li Si", l7 = Crud.When, l8 = Crud.When, l9 = Crud.When, l10 = Crud.When });
            try
            {
                using (var form = new MainForm())
                {
                    form.Show();
                    // Lets pending messages run so the form's loading code has filled the grid
                    // before it is read.
                    Application.DoEvents();
                    Assert.Equal(2, form.grid.Rows.Count);
                    Assert.Equal("张三", form.grid.Rows[0].Cells["EmpName"].Value);
                    Assert.Equal("Li Si", form.grid.Rows[1].Cells["EmpName"].Value);
                    // Expects one top menu with four entries. The conditional gives 0 rather than
                    // throwing when there isn't exactly one top item, so that case fails as a
                    // wrong count.
                    Assert.Equal(4, form.MainMenuStrip.Items.Count == 1 ? ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems.Count : 0);
                }
            }
            finally
            {
                // Removed even on failure, so the data-layer tests still find the employee table
                // empty.
                employees.Delete(first);
                employees.Delete(second);
            }
        }

        [Fact]
        public void OutputTextAndXml()
        {
            var grid = Grid(Headers, new object[] { "Li", "HR", 1, 8 }, new object[] { "Wang", "IT", 2, null });
            using (var dialogs = new Dialogs { SavePath = Path.Combine(folder, "grid.txt") })
            {
                // Every line, header included, ends with a comma, and Wang's null Hours is written
                // as nothing between two commas.
                DataGridViewOutput.OutputText(ref grid);
                // The same Dialogs answers both saves, so its path is switched before the second
                // export.
                dialogs.SavePath = Path.Combine(folder, "grid.xml");
                DataGridViewOutput.OutputXML(ref grid);
            }
            string nl = Environment.NewLine;
            Assert.Equal("Name,Dept,EmpID,Hours," + nl + "Li,HR,1,8," + nl + "Wang,IT,2,," + nl, File.ReadAllText(Path.Combine(folder, "grid.txt")));
            var table = new DataSet();
            table.ReadXml(Path.Combine(folder, "grid.xml"));
            Assert.Equal(2, table.Tables["temp"].Rows.Count);
            Assert.Equal("Wang", table.Tables["temp"].Rows[1]["Name"]);
            // The null Hours cell reads back from the XML as an empty string in the temp table.
            Assert.Equal("", table.Tables["temp"].Rows[1]["Hours"]);
        }

        [Fact]
        public void Export2ExcelFileWritesTheRowsAtTheMarker()
        {
            var grid = Grid(Headers, new object[] { "Li", "HR", 1, 8 }, new object[] { "Wang", "IT", 2, 7.5 });
            using (var dialogs = new Dialogs { Folder = folder })
            {
                DataGridViewOutput.Export2ExcelFile(ref grid, 4, 2);
                // Success is reported in one message box, recorded as ok,Done!.
                Assert.Equal(new[] { "ok,Done!" }, dialogs.Messages);
            }
            string file = Directory.GetFiles(folder, "EMP_*.xls")[0];
            // Row 0 keeps the template's Employees title, the grid rows start in row 1, and
            // numbers are written as numeric cells.
            Assert.Equal("Employees", Row(file, 0, 0).GetCell(0).StringCellValue);
            Assert.Equal("Li", Row(file, 0, 1).GetCell(0).StringCellValue);
            Assert.Equal(8, Row(file, 0, 1).GetCell(3).NumericCellValue);
            Assert.Equal("Wang", Row(file, 0, 2).GetCell(0).StringCellValue);
            Assert.Equal(7.5, Row(file, 0, 2).GetCell(3).NumericCellValue);
        }

        [Fact]
        public void Export2ExcelsimpleWritesOneFilePerEmployee()
        {
            var grid = Grid(Headers, new object[] { "Li", "HR", 1, 8 }, new object[] { "Li", "HR", 1, 6 }, new object[] { "Wang", "IT", 2, 7 });
            using (new Dialogs { Folder = folder })
            {
                DataGridViewOutput.Export2Excelsimple(ref grid, 3, 2);
            }
            // Rows are grouped by EmpID: Li's two rows go to M_1.xls, Wang's one row goes to
            // M_2.xls, and no other file is written.
            Assert.Equal(new[] { "M_1.xls", "M_2.xls" }, Array.ConvertAll(Directory.GetFiles(folder), Path.GetFileName));
            Assert.Equal("Wang", Row(Path.Combine(folder, "M_2.xls"), 0, 1).GetCell(0).StringCellValue);
        }

        [Fact]
        public void Export2ExcellistWritesEachPersonWithOwnLeaveAndAttendance()
        {
            var persons = Grid(new[] { "Name", "Dept", "EmpID" }, new object[] { "Li", "HR", 1 }, new object[] { "Wang", "IT", 2 });
            var attendance = Grid(new[] { "Date", "In", "EmpID" }, new object[] { "12-01", "08:30", 1 }, new object[] { "12-01", "08:45", 2 }, new object[] { "12-02", "08:20", 1 });
            var leave = Grid(new[] { "Date", "Type", "EmpID" }, new object[] { "12-03", "Sick", 2 });
            // persons keeps its empty new row at the end, so the export sees one row more than
            // there are people.
            persons.AllowUserToAddRows = true;
            using (var dialogs = new Dialogs { Folder = folder })
            {
                DataGridViewOutput.Export2Excellist(ref attendance, ref persons, ref leave, 1);
                Assert.Equal(new[] { "ok,Done!" }, dialogs.Messages);
            }
            // Each person gets an L_ file named by EmpID, holding the person on sheet 0, that
            // person's attendance on sheet 1 and their leave on sheet 2.
            string li = Path.Combine(folder, "L_1.xls"), wang = Path.Combine(folder, "L_2.xls");
            Assert.Equal("Li", Row(li, 0, 1).GetCell(0).StringCellValue);
            Assert.Equal("08:30", Row(li, 1, 1).GetCell(1).StringCellValue);
            Assert.Equal("08:20", Row(li, 1, 2).GetCell(1).StringCellValue);
            // Li has two attendance rows, so row 3 of sheet 1 was never written, and Wang's 08:45
            // is not in Li's file.
            Assert.Null(Row(li, 1, 3));
            // Li has no leave, and row 1 of that sheet then holds @ in its first cell.
            Assert.Equal("@", Row(li, 2, 1).GetCell(0).StringCellValue);
            Assert.Equal("Wang", Row(wang, 0, 1).GetCell(0).StringCellValue);
            Assert.Equal("08:45", Row(wang, 1, 1).GetCell(1).StringCellValue);
            Assert.Equal("Sick", Row(wang, 2, 1).GetCell(1).StringCellValue);
        }

        [Fact]
        public void MissingTemplateShowsItsMessageAndWritesNothing()
        {
            var grid = Grid(Headers, new object[] { "Li", "HR", 1, 8 });
            using (var dialogs = new Dialogs { Folder = folder })
            {
                // With 9 where the other export passes 4, there is no template, so the message box
                // appears and no file is made.
                DataGridViewOutput.Export2ExcelFile(ref grid, 9, 2);
                Assert.Equal(new[] { "Template file missing or Used by other Processing!" }, dialogs.Messages);
            }
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void TimeColumnEditsThroughItsEditingControl()
        {
            // Mono's DataGridViewTextBoxCell.InitializeEditingControl installs its own text box, so
            // the grid's BeginEdit can't reach the time picker here: the picker is driven as the grid
            // drives it.
            var column = new DataGridViewDateTimeColumn { Name = "CheckIn" };
            var grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add(column);
            grid.Rows.Add(new DateTime(2026, 12, 14, 8, 30, 0));
            Assert.IsType<DataGridViewDateTimeCell>(grid[0, 0]);
            Assert.Equal(typeof(DataGridViewDateTimeEditingControl), grid[0, 0].EditType);
            using (var form = new Form())
            {
                form.Controls.Add(grid);
                form.Show();
                grid.CurrentCell = grid[0, 0];
                // Created from EditType as the grid would create it, then bound to the grid and
                // loaded with the cell's formatted value.
                var editor = (DataGridViewDateTimeEditingControl)Activator.CreateInstance(grid[0, 0].EditType);
                editor.EditingControlDataGridView = grid;
                editor.EditingControlFormattedValue = grid[0, 0].FormattedValue;
                Assert.Equal(new TimeSpan(8, 30, 0), editor.Value.TimeOfDay);
                // Cleared so the assertion below shows that changing Value sets the flag by
                // itself.
                editor.EditingControlValueChanged = false;
                editor.Value = editor.Value.Date.AddHours(9).AddMinutes(45);
                Assert.True(editor.EditingControlValueChanged);
                // Commits as the grid does: the cell parses the editor's formatted value back into
                // a DateTime.
                grid[0, 0].Value = grid[0, 0].ParseFormattedValue(editor.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Commit), grid[0, 0].InheritedStyle, null, null);
                Assert.Equal(new TimeSpan(9, 45, 0), ((DateTime)grid[0, 0].Value).TimeOfDay);
            }
            // The column's CellTemplate accepts only date-time cells. Anything else throws
            // InvalidCastException with the text of resource 725 from MainForm.RM.
            var refused = Assert.Throws<InvalidCastException>(() => column.CellTemplate = new DataGridViewCheckBoxCell());
            Assert.Equal(MainForm.RM.GetString("725"), refused.Message);
        }
    }
}
