using System;
using System.Windows.Forms;
using NPOI.SS.UserModel;

namespace TimeSystem
{
	public partial class DataGridViewOutput
	{
		/// <summary>
		/// Writes grid row i on sheet sheetIndex as the person at the marker cell, one grid column
		/// per sheet column from the marker's column on; sets oldempID from the row's ID column,
		/// moves i on to the last of the rows that follow for the same person (and past the
		/// new-entry row), and names the file for that person (the ID, then ".xls").
		/// </summary>
		private static void writesheet(ref NPOI.HSSF.UserModel.HSSFWorkbook workbook, int sheetIndex, ref DataGridView datagridview,
			string marker, ref int oldempID, int idCol, ref string xlsnameFilePath, ref int i)
		{
			ISheet sheet = workbook.GetSheetAt(sheetIndex);
			ICell start = FindMarker(sheet, marker);
			writerow(sheet, start.RowIndex, start.ColumnIndex, datagridview.Rows[i]);
			oldempID = Convert.ToInt32(datagridview.Rows[i].Cells[idCol].Value);
			while (i + 1 < datagridview.RowCount && (datagridview.Rows[i + 1].IsNewRow || datagridview.Rows[i + 1].Cells[idCol].Value != null
				&& datagridview.Rows[i + 1].Cells[idCol].Value.ToString() == oldempID.ToString()))
			{
				i++;
			}
			xlsnameFilePath = oldempID + ".xls";
		}

		/// <summary>
		/// Writes each grid row whose cell in column idCol holds ID (every row when ID is 0) on its
		/// own sheet row from the marker's row down, one grid column per sheet column from the
		/// marker's column on.
		/// </summary>
		private static void writesheetcol(ref NPOI.HSSF.UserModel.HSSFWorkbook workbook, int sheetIndex, ref DataGridView datagridview,
			int ID, int idCol, string marker)
		{
			ISheet sheet = workbook.GetSheetAt(sheetIndex);
			ICell start = FindMarker(sheet, marker);
			int rowIndex = start.RowIndex;
			foreach (DataGridViewRow row in datagridview.Rows)
			{
				if (row.IsNewRow || (ID != 0 && (row.Cells[idCol].Value == null || row.Cells[idCol].Value.ToString() != ID.ToString())))
				{
					continue;
				}
				writerow(sheet, rowIndex++, start.ColumnIndex, row);
			}
		}

		private static ICell FindMarker(ISheet sheet, string marker)
		{
			for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
			{
				IRow row = sheet.GetRow(r);
				if (row == null) continue;
				foreach (ICell cell in row.Cells)
				{
					if (cell.CellType == CellType.String && cell.StringCellValue == marker) return cell;
				}
			}
			throw new Exception("Marker " + marker + " missing on sheet " + sheet.SheetName);
		}

		private static void writerow(ISheet sheet, int rowIndex, int firstColumn, DataGridViewRow gridRow)
		{
			IRow row = sheet.GetRow(rowIndex) ?? sheet.CreateRow(rowIndex);
			for (int c = 0; c < gridRow.Cells.Count; c++)
			{
				ICell cell = row.GetCell(firstColumn + c) ?? row.CreateCell(firstColumn + c);
				object value = gridRow.Cells[c].Value;
				string text = value == null ? "" : value.ToString();
				if (text != "" && isNumeric(text))
					cell.SetCellValue(Convert.ToDouble(text));
				else
					cell.SetCellValue(text);
			}
		}
	}
}
