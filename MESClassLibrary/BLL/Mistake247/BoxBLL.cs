using System.Data;
using MESClassLibrary.DAL;
using MESClassLibrary.Model;

namespace MESClassLibrary.BLL.Mistake247
{
    /// <summary>
    /// One row a box: PrintFlag (false when added) is set when its packing list has printed.
    /// </summary>
    public class BoxBLL
    {
        public void AddInfo(BoxModel md)
        {
            SqlHelper.ExecuteDataTable("insert into Box247 (ID, BoxNo, PartNo, PartName, BatchNo, Des, BoxCount) "
                + "values (@ID, @BoxNo, @PartNo, @PartName, @BatchNo, @Des, @BoxCount)",
                "@ID", md.ID, "@BoxNo", md.BoxNo, "@PartNo", md.PartNo, "@PartName", md.PartName, "@BatchNo", md.BatchNo, "@Des", md.Des, "@BoxCount", md.BoxCount);
        }

        public void UpdateInfo(BoxModel md)
        {
            SqlHelper.ExecuteDataTable("update Box247 set PrintFlag = true where ID = @ID", "@ID", md.ID);
        }

        /// <summary>
        /// The part's boxes of that batch, the highest box number first.
        /// </summary>
        public DataTable SearchByNo(string partNo, string batchNo)
        {
            return SqlHelper.ExecuteDataTable("select BoxNo from Box247 where PartNo = @PartNo and BatchNo = @BatchNo order by BoxNo desc",
                "@PartNo", partNo, "@BatchNo", batchNo);
        }
    }
}
