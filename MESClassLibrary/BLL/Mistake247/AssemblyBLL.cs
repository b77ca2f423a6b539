/*
 * Records scanned parts in Assembly247 and moves each row through two flags. AddInfo inserts the
 * row, UpdateInfo sets PrintFlag by ID once the label has printed, SearchCount counts a part's
 * printed but unboxed rows, and UpdatePrintFlag marks those rows boxed. Take the count before
 * boxing, because boxing empties the set being counted.
 */
using System.Data;
using MESClassLibrary.DAL;
using MESClassLibrary.Model;

namespace MESClassLibrary.BLL.Mistake247
{
    /// <summary>
    /// One row a scanned part: PrintFlag (false when added) is set when its label has printed,
    /// BoxFlag (false when added) when it has gone into a box.
    /// </summary>
    public class AssemblyBLL
    {
        public void AddInfo(AssemblyModel md)
        {
            SqlHelper.ExecuteDataTable("insert into Assembly247 (ID, PartNo, PartName, Des, BatchNo, PartType, Color, ColorNo, TapeBatchNo, Validity, ValidityDate) "
                + "values (@ID, @PartNo, @PartName, @Des, @BatchNo, @PartType, @Color, @ColorNo, @TapeBatchNo, @Validity, @ValidityDate)",
                "@ID", md.ID, "@PartNo", md.PartNo, "@PartName", md.PartName, "@Des", md.Des, "@BatchNo", md.BatchNo, "@PartType", md.PartType,
                "@Color", md.Color, "@ColorNo", md.ColorNo, "@TapeBatchNo", md.TapeBatchNo, "@Validity", md.Validity, "@ValidityDate", md.ValidityDate);
        }

        public void UpdateInfo(AssemblyModel md)
        {
            SqlHelper.ExecuteDataTable("update Assembly247 set PrintFlag = true where ID = @ID", "@ID", md.ID);
        }

        public DataTable SearchCount(string partNo)
        {
            // The result is a one-row table with a column named sum; for example, two printed
            // labels for a part with none boxed gives 2.
            return SqlHelper.ExecuteDataTable("select count(*) as sum from Assembly247 where PartNo = @PartNo and PrintFlag and not BoxFlag", "@PartNo", partNo);
        }

        public void UpdatePrintFlag(AssemblyModel md)
        {
            // Goes by part number, so every printed, unboxed row of that part is boxed, not only
            // md's row.
            UpdatePrintFlag(md.PartNo);
        }

        public void UpdatePrintFlag(string partNo)
        {
            // Sets BoxFlag, not PrintFlag. Rows not yet printed are left out.
            SqlHelper.ExecuteDataTable("update Assembly247 set BoxFlag = true where PartNo = @PartNo and PrintFlag and not BoxFlag", "@PartNo", partNo);
        }
    }
}
