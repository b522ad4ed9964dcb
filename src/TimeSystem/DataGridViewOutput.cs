/*
 * Exports the rows of a DataGridView in several forms. The text and XML exports write through a
 * save dialog, the template exports fill per-record or single .xls workbooks from files under
 * Template/ with NPOI, and one export fills a live Excel sheet through late-bound COM. The text
 * and XML exports copy every column, by position in the Columns collection, into a DataTable named
 * "temp", while the COM export keeps only visible columns in display order. Each template export
 * picks a template and file prefix from the et code, checks the file exists, loads it, asks for a
 * folder, fills sheets through writesheet or writesheetcol, and writes with FileMode.Create,
 * replacing any file of the same name. Errors in the template and COM exports are caught and shown
 * in a message box rather than thrown, and a separate helper tests whether a string is a signed
 * decimal number.
 */
using System;
using System.Data;
using System.Windows.Forms ;
using System.Text ;
using System.IO;

namespace TimeSystem
{

	public partial class  DataGridViewOutput
	{

		/// <summary>
		/// Builds comma-separated text from every column and every row. Each field, headers
		/// included, is followed by a comma, so every line ends with ","; values are written
		/// without quoting or escaping. A null cell value is written as an empty field.
		/// </summary>
		public static void OutputText(ref DataGridView  datagridView)
		{
            // The DataTable gets one column per grid column, named after its header text; a header
            // text repeated in another column makes Columns.Add throw, because DataTable column
            // names must be unique.
            DataTable datatable = new DataTable();
			StringBuilder str=new StringBuilder();

            //Get the columns' name of datagridview control,and used to make up the columns of datatable
            foreach (DataGridViewColumn gridviewColumn in datagridView.Columns)
			{
                datatable.Columns.Add(gridviewColumn.HeaderText);
				str.Append(gridviewColumn.HeaderText+",");	
			}
			// After the header line, each grid row is copied by position: Cells[i] matches
			// datatable column i because both follow the Columns collection order, so hidden
			// columns are included and display order is ignored.
			str.Append(Environment.NewLine);
			
            //Get all data from datagridview 
            foreach (DataGridViewRow gridviewRow in datagridView.Rows)
			{
                DataRow datarow = datatable.NewRow();
                for (int i = 0; i < datatable.Columns.Count; i++)
				{
					datarow[i]=Convert.ToString(gridviewRow.Cells[i].Value);
                    str.Append(Convert.ToString(gridviewRow.Cells[i].Value) + ",");
				}
                str.Append(Environment.NewLine);
                datatable.Rows.Add(datarow);
			}

            //Output to file
            datatable.TableName = "temp";
            // Before any dialog appears, the same data is also written as XML to dataset.txt, a
            // relative path resolved against the current working directory, whether or not the
            // user goes on to save; WriteXml needs the TableName set just above.
            datatable.WriteXml("dataset.txt");
			// GetBytes emits no byte-order mark, so the saved file is UTF-8 without a BOM.
			byte[] dataBuffer = System.Text.Encoding.UTF8.GetBytes(str.ToString());   
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			
			saveFileDialog.Filter=MainForm.RM.GetString("744");
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// FileMode.Create replaces an existing file of the chosen name; cancelling the
				// dialog writes nothing.
				FileStream fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write);
				fileStream.Write(dataBuffer, 0, dataBuffer.Length);
				fileStream.Close();
			}
		}

        //Output Data from datagridview to xml file
        public static void OutputXML(ref DataGridView datagridView)
		{
            // The DataTable is filled the same way as in OutputText, but only the DataTable
            // reaches disk: after the dialog it is written as XML to the chosen file, each row
            // becoming a "temp" element.
            DataTable datatable = new DataTable();
            StringBuilder str = new StringBuilder();
            foreach (DataGridViewColumn gridviewColumn in datagridView.Columns)
			{
                datatable.Columns.Add(gridviewColumn.HeaderText);
				str.Append(gridviewColumn.HeaderText+",");
			}
			str.Append(Environment.NewLine);
            foreach (DataGridViewRow gridviewRow in datagridView.Rows)
			{
                DataRow datarow = datatable.NewRow();
                for (int i = 0; i < datatable.Columns.Count; i++)
				{
					datarow[i]=Convert.ToString(gridviewRow.Cells[i].Value);
                    str.Append(Convert.ToString(gridviewRow.Cells[i].Value) + ",");
				}
                str.Append(Environment.NewLine);
                datatable.Rows.Add(datarow);
			}
            // WriteXml throws when the table has no name, so the name has to be set before the
            // save.
            datatable.TableName = "temp";
			byte[] dataBuffer = System.Text.Encoding.UTF8.GetBytes(str.ToString());   
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter=MainForm.RM.GetString("745");
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
                datatable.WriteXml(saveFileDialog.FileName);
			}
		
		}

        //Determine if String is an Integer or floating point
        public static bool isNumeric(String inString) 
		{
			// Worked cases after trimming: "-1.5" passes (sign only at index 0, one dot, digits
			// present); "1.2.3" fails at the second dot; "." and "+" fail because no digit was
			// seen; an empty or all-blank string returns false.
			inString = inString.Trim();

			bool hasDecimal = false;
			bool hasDigit = false;

			for (int i = 0; i < inString.Length; i++) 
			{
				// The switch is on the index, but the guards test the character first (digit, then
				// '.', then the index-0 sign case), so a digit or dot at position 0 is settled by
				// the earlier cases before the sign check; char.IsNumber also accepts Unicode
				// numeric characters beyond 0-9.
				switch (i)
				{
                    case var _ when char.IsNumber(inString[i]): //If character is a digit
                        hasDigit = true;
						break;
                    case var _ when inString[i] == '.': //if character is a .
                        if (hasDecimal) //Only one decimal allowed in numeric strings
                            return false;

						hasDecimal = true;
						break;

                    case var _ when i == 0: //If character is a + or - it must be the first character
                        if ((inString[i] != '+') && (inString[i] != '-')) //if is +,-
                            return false;
						break;

					default: //If it is any other character return false
						return false;
				}//end switch

				//Limit the length of the incoming string to 21
                if (i > 20) //max character number   
                    return false;
			}//end for
			return hasDigit;
        }//end isNumeric +,- for signed 

        /// <summary>
        /// Writes one workbook per row of datagridview2: sheet 0 is filled from datagridview2,
        /// sheet 2 from datagridview3 and sheet 1 from dataGridView1, then the result is saved in
        /// the chosen folder as the prefix followed by xlsnameFilePath, which this method only sets
        /// through the ref argument to writesheet.
        /// </summary>
        public static void Export2Excellist(ref DataGridView dataGridView1, ref DataGridView datagridview2, ref DataGridView datagridview3, int et)
        {
            FileStream fileStream = null;
            NPOI.HSSF.UserModel.HSSFWorkbook workbook = null;
            string fileprefix = "";
            string FilePath = "";
            string xlsTemplateFilePath = "";
            string xlsnameFilePath = "";
            // Employee id handed to the sheet writers: 0 for the first row, then read ahead from
            // cell 2 of the next row at the end of each pass; it is passed by ref to writesheet,
            // so that helper can change it as well.
            int oldempID = 0;
            // Codes 1 to 3 pick a template and prefix; 0 returns at once, while 4 or any other
            // code leaves the path empty, so File.Exists below returns false and the
            // missing-template message is shown.
            switch (et)
            {
                case 0:
                    return;
                case 1:
                    xlsTemplateFilePath = "Template/leavetm.xls";
                    fileprefix = "L_";
                    break;
                case 2:
                    xlsTemplateFilePath = "Template/attenddtm.xls";
                    fileprefix = "D_";
                    break;
                case 3:
                    xlsTemplateFilePath = "Template/attendtm.xls";
                    fileprefix = "M_";
                    break;
                case 4:
                    break;
            }
            if (!System.IO.File.Exists(xlsTemplateFilePath))
            {
                MessageBox.Show("Template file missing or Used by other Processing!" + xlsTemplateFilePath);
                return;
            }

            // From here on, cancelling the folder dialog or any exception still runs the finally
            // block, which closes whichever template stream is open at that moment.
            try
            {
                fileStream = new FileStream(xlsTemplateFilePath, FileMode.Open, FileAccess.Read); 
                workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fileStream);
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.Description = "please report store Folder";
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    FilePath = fbd.SelectedPath;
                }
                else
                {
                    return;
                }
                Splasher.Show(typeof(SplashForm));
                Splasher.Status = "Making File,Waiting......";

                // RowCount is re-read on each pass and i is passed by ref to writesheet, so any
                // change writesheet makes to i also moves this loop.
                for (int i = 0; i < datagridview2.RowCount; i++)
                {

                    //PERSON INFORMATION

                    writesheet(ref workbook, 0, ref datagridview2, "$", ref oldempID, 2, ref xlsnameFilePath, ref i);

                    //LEAVE DATA
                    writesheetcol(ref workbook, 2, ref datagridview3, oldempID, 2, "@");

                    //ATTEND DATA
                    writesheetcol(ref workbook, 1, ref dataGridView1, oldempID, 2, "#");

                    //NEXT RECORD
                    if (i + 1 < datagridview2.RowCount)
                    {
                        // An empty cell 2 gives 0; any other value that is not an integer throws,
                        // and the exception is caught below and only its message is shown.
                        oldempID = Convert.ToInt32(datagridview2.Rows[i + 1].Cells[2].Value);
                    }

                    //SAVE FILE
                    FileStream file = new FileStream(FilePath + "\\" + fileprefix + xlsnameFilePath, FileMode.Create);
                    
                    // Each save replaces any file already at that name, so rows that end up with
                    // the same xlsnameFilePath overwrite one another's output.
                    workbook.Write(file);
                    file.Close();

                    //CLOSE FILE
                    fileStream.Close();
                    // The template stream is closed and reopened and the workbook rebuilt from it,
                    // so the cells written for this row do not carry into the next row's file.
                    fileStream.Dispose();

                    //OPEN FILE   
                    fileStream = new FileStream(xlsTemplateFilePath, FileMode.Open, FileAccess.Read); 
                    workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fileStream);
                }

                // Reached only after every row has been saved; the splash screen closes once the
                // message box is dismissed.
                MessageBox.Show("ok,Done!");
                Splasher.Close();
            }
            catch (Exception ex)
            {
                // Any failure, such as non-integer text in the read-ahead id or an unwritable
                // output path, ends the whole export with only the exception message; files
                // already saved for earlier rows stay on disk.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // fileStream may already have been closed by the loop; closing an already closed
                // FileStream does nothing.
                if (fileStream != null) fileStream.Close();
            }
        }

        //Export simple way
        public static void Export2Excelsimple(ref DataGridView dataGridView1, int et,int employeecolID)
        {
            // Same per-row flow as Export2Excellist but with one grid: each row of dataGridView1
            // fills sheet 0 through writesheet and is saved as its own file, with the next row's
            // id read ahead from its cell 2. Code 2 here selects the salary template with prefix
            // "sa_".
            FileStream fileStream = null;
            NPOI.HSSF.UserModel.HSSFWorkbook workbook = null;
            string fileprefix = "";
            string FilePath = "";
            string xlsTemplateFilePath = "";
            string xlsnameFilePath = "";
            int oldempID = 0;
            // As in Export2Excellist, 0 returns at once and 4 or an unlisted code leaves the
            // template path empty, which the existence check then reports.
            switch (et)
            {
                case 0:
                    return;
                case 1:
                    xlsTemplateFilePath = "Template/leavetm.xls";
                    fileprefix = "L_";
                    break;
                case 2:
                    xlsTemplateFilePath = "Template/salaryoutput.xls";
                    fileprefix = "sa_";
                    break;
                case 3:
                    xlsTemplateFilePath = "Template/attendtm.xls";
                    fileprefix = "M_";
                    break;
                case 4:
                    break;
            }
            if (!System.IO.File.Exists(xlsTemplateFilePath))
            {
                MessageBox.Show("Template file missing or Used by other Processing!" + xlsTemplateFilePath);
                return;
            }

            try
            {
                fileStream = new FileStream(xlsTemplateFilePath, FileMode.Open, FileAccess.Read); 
                workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fileStream);
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.Description = "please report store Folder";
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    FilePath = fbd.SelectedPath;
                }
                else
                {
                    return;
                }
                Splasher.Show(typeof(SplashForm));
                Splasher.Status = "Making File,Waiting......";

                for (int i = 0; i < dataGridView1.RowCount; i++)
                {

                    //PERSON INFORMATION

                    writesheet(ref workbook, 0, ref dataGridView1, "$", ref oldempID, 2, ref xlsnameFilePath, ref i);

                    //NEXT RECORD
                    if (i + 1 < dataGridView1.RowCount)
                    {
                        // An empty cell converts to 0; non-numeric text throws and ends the export
                        // in the catch below.
                        oldempID = Convert.ToInt32(dataGridView1.Rows[i + 1].Cells[2].Value);
                    }

                    //SAVE FILE
                    FileStream file = new FileStream(FilePath + "\\" + fileprefix + xlsnameFilePath, FileMode.Create);
                   
                    workbook.Write(file);
                    file.Close();

                    //CLOSE FILE
                    fileStream.Close();
                    fileStream.Dispose();

                    //OPEN FILE   
                    fileStream = new FileStream(xlsTemplateFilePath, FileMode.Open, FileAccess.Read); 
                    // Reloading from the template gives each row's file a fresh workbook.
                    workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fileStream);
                }

                MessageBox.Show("ok,Done!");
                Splasher.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                if (fileStream != null) fileStream.Close();
            }

        }

        /// <summary>
        /// Writes the whole grid into sheet 0 of a single workbook through one writesheetcol call,
        /// with 0 as the id and employeeIDCol as the column argument, and saves it once. Codes 1 to
        /// 6 choose the template and prefix; any other code leaves the path empty and ends at the
        /// missing-template message.
        /// </summary>
        public static void Export2ExcelFile(ref DataGridView dataGridView1, int et, int employeeIDCol)
        {
            FileStream fileStream = null;
            NPOI.HSSF.UserModel.HSSFWorkbook workbook = null;
            string fileprefix = "";
            string FilePath = "";
            string xlsTemplateFilePath = "";
            string xlsnameFilePath = "";
            switch (et)
            {
                case 0:
                    return;
                case 1:
                    xlsTemplateFilePath = "Template/AttendINOUT.xls";
                    fileprefix = "IO_";
                    break;
                case 2:
                    xlsTemplateFilePath = "Template/AttendDaily.xls";
                    fileprefix = "D_";
                    break;
                case 3:
                    xlsTemplateFilePath = "Template/AttendMonth.xls";
                    fileprefix = "M_";
                    break;
                case 4:
                    xlsTemplateFilePath = "Template/EmployeeOutput.xls";
                    fileprefix = "EMP_";
                    break;
                case 5:
                    xlsTemplateFilePath = "Template/WorktimeAdd.xls";
                    fileprefix = "WAdd_";
                    break; 
                case 6:
                    xlsTemplateFilePath = "Template/salarylist.xls";
                    fileprefix = "Sr_";
                    break;
                 default:
                break;
            }
            if (!System.IO.File.Exists(xlsTemplateFilePath))
            {
                MessageBox.Show("Template file missing or Used by other Processing!" + xlsTemplateFilePath);
                return;
            }
            try
            {
                fileStream = new FileStream(xlsTemplateFilePath, FileMode.Open, FileAccess.Read); 
                workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fileStream);
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.Description = "please report store Folder";
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    FilePath = fbd.SelectedPath;
                }
                else
                {
                    return;
                }

                writesheetcol(ref workbook, 0, ref dataGridView1, 0, employeeIDCol, "#");
                // The name is a timestamp of day, month, two-digit year, hour and minute, ten
                // digits in all, so a second export with the same code within the same minute
                // replaces the first.
                xlsnameFilePath = System.DateTime.Now.ToString("ddMMyyHHmm") +".xls";

                //SAVE FILE
                FileStream file = new FileStream(FilePath + "\\" + fileprefix + xlsnameFilePath, FileMode.Create);
                
                workbook.Write(file);
                file.Close();

                //CLOSE FILE
                fileStream.Close();
                fileStream.Dispose();
                MessageBox.Show("ok,Done!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                if (fileStream != null) fileStream.Close();
            }

        }

        /// <summary>
        /// Maps a System.Drawing colour to an index in the workbook's custom palette: an exact RGB
        /// match is reused, otherwise AddColor adds the colour to the palette and its index is
        /// taken. Any exception, for example from AddColor, makes the method return 0.
        /// </summary>
        private static Int16 GetXLColour(NPOI.HSSF.UserModel.HSSFWorkbook  workbook, System.Drawing.Color SystemColour)
        {
            Int16 XLColour = 0;
            try
            {
                NPOI.HSSF.UserModel.HSSFPalette customPalette =  workbook.GetCustomPalette();
                NPOI.HSSF.Util.HSSFColor paletteColour = customPalette.FindColor(SystemColour.R, SystemColour.G, SystemColour.B);
                if (paletteColour == null)
                {
                    paletteColour = customPalette.AddColor(SystemColour.R, SystemColour.G, SystemColour.B);
                    XLColour = paletteColour.Indexed;
                }
                else
                {
                    XLColour = paletteColour.Indexed;
                }
                return XLColour;
            }
            catch (System.Exception ) { }
            return (XLColour);
        }

        /// <summary>
        /// Converts a 1-based column number to Excel letters: i1 counts whole 26-column blocks and
        /// i2 is the position inside the block, with a remainder of 0 meaning the last letter Z.
        /// Traces: 1 gives i1=0, i2=1, "A"; 26 gives i1=1, i2=0, "Z"; 27 gives i1=1, i2=1, "AA"; 52
        /// gives i1=2, i2=0, "AZ".
        /// </summary>
        private static string ExcelColNumberToColText(int colNumber)
        {
            string XLColCoding = "";
            int i1, i2;
            i1 = colNumber / 26;
            i2 = colNumber % 26;
            // The two prefix tables are offset by one because an exact multiple of 26 belongs to
            // the previous block: 52 still lies in the A block, so i1=2 maps to "A" in the second
            // table but to "B" in the first. Correct letters are produced up to 259, "IY".
            if (i2 != 0)
            {
                switch (i1)
                {
                    case 0:
                        break;
                    case 1:
                        XLColCoding = "A";
                        break;
                    case 2:
                        XLColCoding = "B";
                        break;
                    case 3:
                        XLColCoding = "C";
                        break;
                    case 4:
                        XLColCoding = "D";
                        break;
                    case 5:
                        XLColCoding = "E";
                        break;
                    case 6:
                        XLColCoding = "F";
                        break;
                    case 7:
                        XLColCoding = "G";
                        break;
                    case 8:
                        XLColCoding = "H";
                        break;
                    case 9:
                        XLColCoding = "I";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (i1)
                {
                    case 1:
                        XLColCoding = "";
                        break;
                    case 2:
                        XLColCoding = "A";
                        break;
                    case 3:
                        XLColCoding = "B";
                        break;
                    case 4:
                        XLColCoding = "C";
                        break;
                    case 5:
                        XLColCoding = "D";
                        break;
                    case 6:
                        XLColCoding = "E";
                        break;
                    case 7:
                        XLColCoding = "F";
                        break;
                    case 8:
                        XLColCoding = "G";
                        break;
                    case 9:
                        XLColCoding = "H";
                        break;
                }
            }
            
            switch (i2)
            {
                case 0:
                    XLColCoding = XLColCoding + "Z";
                    break;
                case 1:
                    XLColCoding = XLColCoding + "A";
                    break;
                case 2:
                    XLColCoding = XLColCoding + "B";
                    break;
                case 3:
                    XLColCoding = XLColCoding + "C";
                    break;
                case 4:
                    XLColCoding = XLColCoding + "D";
                    break;
                case 5:
                    XLColCoding = XLColCoding + "E";
                    break;
                case 6:
                    XLColCoding = XLColCoding + "F";
                    break;
                case 7:
                    XLColCoding = XLColCoding + "G";
                    break;
                case 8:
                    XLColCoding = XLColCoding + "H";
                    break;
                case 9:
                    XLColCoding = XLColCoding + "I";
                    break;
                case 10:
                    XLColCoding = XLColCoding + "J";
                    break;
                case 11:
                    XLColCoding = XLColCoding + "K";
                    break;
                case 12:
                    XLColCoding = XLColCoding + "L";
                    break;
                case 13:
                    XLColCoding = XLColCoding + "M";
                    break;
                case 14:
                    XLColCoding = XLColCoding + "N";
                    break;
                case 15:
                    XLColCoding = XLColCoding + "O";
                    break;
                case 16:
                    XLColCoding = XLColCoding + "P";
                    break;
                case 17:
                    XLColCoding = XLColCoding + "Q";
                    break;
                case 18:
                    XLColCoding = XLColCoding + "R";
                    break;
                case 19:
                    XLColCoding = XLColCoding + "S";
                    break;
                case 20:
                    XLColCoding = XLColCoding + "T";
                    break;
                case 21:
                    XLColCoding = XLColCoding + "U";
                    break;
                case 22:
                    XLColCoding = XLColCoding + "V";
                    break;
                case 23:
                    XLColCoding = XLColCoding + "W";
                    break;
                case 24:
                    XLColCoding = XLColCoding + "X";
                    break;
                case 25:
                    XLColCoding = XLColCoding + "Y";
                    break;
            }
            return XLColCoding;
        }
        /// <summary>
        /// Pushes the grid into a new Excel workbook through COM late binding: the ProgID is
        /// resolved at run time and every property and method is reached with InvokeMember, so no
        /// interop assembly is referenced. Visible columns are laid out in display order from
        /// column A, headers go to row 1 when captions is true, and grid row i goes to sheet row
        /// i+2 whether or not captions are written.
        /// </summary>
        public static void Export2Excel(ref DataGridView datagridview, bool captions)
        {
            object objApp_Late_Bound ,objBook_Late_Bound ,objBooks_Late_Bound;
            object[] Parameters;
            #region computer column count
            // The visible-column count sizes the arrays below; the two extra slots stay null and
            // are skipped when the rows are written.
            int columnscount = 0;

            for (int i = 0; i < datagridview.Columns.Count; i++)
            {
                DataGridViewColumn col = datagridview.Columns[i];
                if (col.Visible)
                {
                    columnscount++;
                }
            }
            #endregion
            #region dynamic column name

            string[] colname=new string[columnscount+2];
            string[] startCol = new string[columnscount+2];
            string[] gridcolname = new string[columnscount+2];
           
            // The outer loop walks display positions and the inner loop finds the column at each
            // one; hiddencount shifts visible columns left so they pack with no gaps. Example:
            // display order Name (visible), Id (hidden), Date (visible) puts Name in slot 0 as "A"
            // and Date in slot 2-1=1 as "B".
            int ascii = 0;int index = 0;int j = 0;int hiddencount = 0;
            for (index = 0; index < datagridview.Columns.Count; index++)
            {
                for (j = 0; j < datagridview.Columns.Count; j++)
                {
                    DataGridViewColumn col = datagridview.Columns[j];
                    if (col.DisplayIndex == index )
                    {
                        if (col.Visible)
                        {
                            colname[index-hiddencount] = col.HeaderText;
                            // ascii is 65 plus the slot, so slots 0 to 25 map to A to Z, 26 to 51
                            // map to "A" plus A to Z, and 52 to 77 map to "B" plus A to Z; slot 26
                            // gives ascii 91, and 91-26=65 yields "AA". Slots beyond 77 get no
                            // letter.
                            ascii=index-hiddencount+65;
                            if (ascii >= 65 && ascii < 91)
                                 startCol[index-hiddencount] = Convert.ToString((char)ascii);
                            else if (ascii >= 91 && ascii < 117)
                                startCol[index-hiddencount] = "A" + Convert.ToString((char)(ascii - 26));
                            else if (ascii >= 117 && ascii < 143)
                                startCol[index-hiddencount] = "B" + Convert.ToString((char)(ascii - 52));
                            // The column Name rather than its header is stored, because the row
                            // loop below looks cells up by name.
                            gridcolname[index-hiddencount] = col.Name;
                            
                            break;
                        }
                        else
                        {
                            hiddencount++;
                            break;
                        }
                    }
                }
             
            }

            #endregion
            try
            {
                Type objClassType;
                // GetTypeFromProgID returns null when Excel is not registered; CreateInstance then
                // throws, and the catch shows the message.
                objClassType = Type.GetTypeFromProgID("Excel.Application");

                //Create the Excel Application Object
                objApp_Late_Bound = Activator.CreateInstance(objClassType);
                
                //Get the Workbooks Property
                objBooks_Late_Bound = objApp_Late_Bound.GetType().InvokeMember(
                    "Workbooks", System.Reflection.BindingFlags.GetProperty,
                    null, objApp_Late_Bound, null);
                
                //Add a new workbook to Workbooks
                objBook_Late_Bound = objBooks_Late_Bound.GetType().InvokeMember(
                    "Add", System.Reflection.BindingFlags.InvokeMethod,
                    null, objBooks_Late_Bound, null);
                
                //Get Worksheets
                object objSheets = objBook_Late_Bound.GetType().InvokeMember(
                    "Worksheets", System.Reflection.BindingFlags.GetProperty,
                    null, objBook_Late_Bound, null);

                Parameters = new Object[1];
                // Worksheets.Item takes a 1-based index, so 1 selects the first sheet of the new
                // workbook.
                Parameters[0] = 1;
                object objSheet = objSheets.GetType().InvokeMember("Item",
                    System.Reflection.BindingFlags.GetProperty, null,
                    objSheets, Parameters);

                if (captions == true)
                {
                    for (j = 0; j < columnscount; j++)
                    {
                        Parameters = new Object[2];
                        Parameters[0] = startCol[j] + "1"; //Cell
                        // Range takes two cell arguments; Missing.Value leaves the second one out,
                        // so the range is the single cell named in the first.
                        Parameters[1] = System.Reflection.Missing.Value;

                        object objRange = objSheet.GetType().InvokeMember(
                            "Range", System.Reflection.BindingFlags.GetProperty,
                            null, objSheet, Parameters);

                        //Set range values in form.
                        Parameters = new Object[1];
                        Parameters[0] = colname[j];

                        objRange.GetType().InvokeMember("Value",
                            System.Reflection.BindingFlags.SetProperty,
                            null, objRange, Parameters);

                    }
                }

                // j restarts at 0 for each row and advances only for visible named slots, so it
                // stays aligned with the slot order of startCol.
                for (int i = 0; i < datagridview.RowCount; i++)
                {
                    j = 0;
                    foreach (string colcellname in gridcolname)
                    {
                        if (colcellname != null)
                        {
                            DataGridViewColumn col = datagridview.Columns[colcellname];
                            if (col.Visible)
                            {
                                Parameters = new Object[2];
                                Parameters[0] = startCol[j] + System.Convert.ToString(i + 2);
                                Parameters[1] = System.Reflection.Missing.Value;
                                object objRange = objSheet.GetType().InvokeMember(
                                    "Range", System.Reflection.BindingFlags.GetProperty,
                                    null, objSheet, Parameters);

                                Parameters = new Object[1];
                                // A null cell value leaves the Excel cell empty; any other value
                                // is written as its ToString text.
                                if (datagridview.Rows[i].Cells[col.Name].Value != null)
                                {
                                    Parameters[0] = datagridview.Rows[i].Cells[col.Name].Value.ToString();
                                    objRange.GetType().InvokeMember("Value",
                                        System.Reflection.BindingFlags.SetProperty,
                                        null, objRange, Parameters);
                                }
                                j = j + 1;
                            }
                        }
                    }
                }
                Parameters = new Object[1];
                // The same one-element array holding true sets both Visible and UserControl, which
                // shows Excel and leaves the application in the user's hands instead of closing
                // it.
                Parameters[0] = true;
                objApp_Late_Bound.GetType().InvokeMember(
                    "Visible", System.Reflection.BindingFlags.SetProperty,
                    null, objApp_Late_Bound, Parameters);
                objApp_Late_Bound.GetType().InvokeMember(
                    "UserControl", System.Reflection.BindingFlags.SetProperty,
                    null, objApp_Late_Bound, Parameters);


            }
            catch (Exception ex)
            {
                // The shown text joins the exception message and its Source property, the name of
                // the component that raised the exception.
                string sError;
                sError = "Error: ";
                sError = sError + ex.Message;
                sError = sError + " Line: ";
                sError = sError + ex.Source;
                System.Windows.Forms.MessageBox.Show(sError, "Error");
            }
        }
	}
}
