/*
 * Reads an Excel 97-2003 workbook through NPOI and turns each sheet into one attribute-only layer,
 * and writes layers back as sheets. On reading, every row becomes a list of raw cell values, each
 * column gets one type from its values, text columns are turned to text in place, and
 * CSVFormat.MakeTable builds the layer from the rows. On writing, the workbook is built in memory,
 * with one sheet per layer, row i for feature i and cell j for attribute j, and is saved to disk
 * only at the end.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace DrariDex
{
    /// <summary>
    /// Excel 97-2003 workbooks (NPOI): an attribute table a sheet, without geometry or coordinate
    /// system. Each feature is a row; numbers and booleans are written as such, everything else as
    /// text. On reading, "FLCN" as for CSV, and a column whose cells are all numbers (or all
    /// booleans) is read as such.
    /// </summary>
    internal sealed class XLSReader : DataReader
    {
        internal unsafe XLSReader() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_SUPPORT_VECTOR; }
        }

        protected override IEnumerable<VectorLayer> ReadLayers(string dataSourceName, ParameterList parameters)
        {
            // FLCN is read as an integer and any nonzero value means the first row holds column
            // names; the default 0 means a missing parameter reads every row as data.
            bool namesInFirstRow = parameters.GetInteger("FLCN", 0) != 0;
            List<VectorLayer> layers = new List<VectorLayer>();
            HSSFWorkbook workbook;
            // The HSSFWorkbook constructor loads the whole workbook into memory, so the stream can
            // be closed at once and the sheets are read afterwards.
            using (FileStream stream = File.OpenRead(dataSourceName))
            {
                workbook = new HSSFWorkbook(stream);
            }
            for (int s = 0; s < workbook.NumberOfSheets; s++)
            {
                ISheet sheet = workbook.GetSheetAt(s);
                List<List<object>> rows = new List<List<object>>();
                // FirstRowNum and LastRowNum are both inclusive, and GetRow is null for a row with
                // no cells; such a row is kept as an empty list, so rows 0 and 3 present give four
                // lists, two of them empty.
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    // LastCellNum is one past the last cell index and can be negative for an empty
                    // row, hence the clamp at 0; cells in A and C give three values, with B as
                    // null.
                    rows.Add(row == null ? new List<object>() : Enumerable.Range(0, System.Math.Max((int)row.LastCellNum, 0)).Select(c => CellValue(row.GetCell(c))).ToList());
                }
                // A sheet that yields no row lists adds no layer, so the layers can be fewer than
                // the sheets.
                if (rows.Count == 0)
                {
                    continue;
                }
                // A column is numeric (or boolean) when all its values below the names are.
                int columnCount = rows.Max(r => r.Count);
                List<VariantType> types = new List<VariantType>();
                for (int c = 0; c < columnCount; c++)
                {
                    // The names row is left out when FLCN is set, and so are null or missing
                    // cells; a column holding 1, a blank and 2.5 is still Double, but a column
                    // with no values at all falls to CharArray.
                    List<object> values = rows.Skip(namesInFirstRow ? 1 : 0).Where(r => c < r.Count && r[c] != null).Select(r => r[c]).ToList();
                    // A column that mixes numbers with booleans, or has any text, becomes
                    // CharArray.
                    VariantType type = values.Count > 0 && values.All(v => v is double) ? VariantType.VariantType_Double :
                        values.Count > 0 && values.All(v => v is bool) ? VariantType.VariantType_Boolean : VariantType.VariantType_CharArray;
                    types.Add(type);
                    if (type == VariantType.VariantType_CharArray)
                    {
                        // This pass also covers the names row, because rows is not skipped here.
                        foreach (List<object> row in rows.Where(r => c < r.Count && r[c] != null))
                        {
                            row[c] = FormatUtil.Text(row[c]);
                        }
                    }
                }
                layers.Add(CSVFormat.MakeTable(sheet.SheetName, rows, namesInFirstRow, types));
            }
            return layers;
        }

        /// <summary>
        /// Cells that are absent, blank, errors or of any other type come back as null, the same as
        /// a missing cell, so they do not count when a column's type is chosen.
        /// </summary>
        private static object CellValue(ICell cell)
        {
            if (cell == null)
            {
                return null;
            }
            // A formula cell is typed by its cached result, so the value stored in the file is
            // read and the formula is not evaluated again.
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric: return cell.NumericCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.String: return cell.StringCellValue;
                default: return null;
            }
        }
    }

    internal sealed class XLSWriter : DataWriter
    {
        internal unsafe XLSWriter() : base(null)
        {
        }

        protected override uint Capabilities
        {
            get { return CAP_READ_FROM_FILE | CAP_WRITE_TO_FILE | CAP_SUPPORT_VECTOR; }
        }

        protected override void WriteLayers(string dataSourceName, ParameterList parameters, List<VectorLayer> layers)
        {
            // Nothing touches the file until the loop ends, so an exception while the sheets are
            // being built leaves any existing file as it was.
            HSSFWorkbook workbook = new HSSFWorkbook();
            foreach (VectorLayer layer in layers)
            {
                // A layer with no name gets the next sheet number, so the third sheet is "Sheet3";
                // CreateSafeSheetName then makes the name one Excel accepts.
                ISheet sheet = workbook.CreateSheet(WorkbookUtil.CreateSafeSheetName(string.IsNullOrEmpty(layer.Name) ? "Sheet" + (workbook.NumberOfSheets + 1) : layer.Name));
                for (uint i = 0; i < layer.Features.Count; i++)
                {
                    // No names row is written, so row i holds feature i and reading the file back
                    // needs FLCN 0.
                    IRow row = sheet.CreateRow((int)i);
                    NamedAttributes attributes = layer.Features[i].Attributes;
                    for (uint j = 0; j < attributes.Count; j++)
                    {
                        // A null value, or empty text, leaves its cell blank.
                        object value = FormatUtil.ToObject(attributes[j].Value);
                        ICell cell = value == null ? null : row.CreateCell((int)j);
                        if (value is bool)
                        {
                            cell.SetCellValue((bool)value);
                        }
                        else if (value is string)
                        {
                            cell.SetCellValue((string)value == "" ? null : (string)value);
                        }
                        else if (value != null)
                        {
                            // Any other non-null value, such as an integer or a float, is
                            // converted to double with the invariant culture, so 7 is stored as
                            // 7.0.
                            cell.SetCellValue(System.Convert.ToDouble(value, FormatUtil.Invariant));
                        }
                    }
                }
            }
            // File.Create replaces any existing file at that path.
            using (FileStream stream = File.Create(dataSourceName))
            {
                workbook.Write(stream);
            }
        }
    }
}
