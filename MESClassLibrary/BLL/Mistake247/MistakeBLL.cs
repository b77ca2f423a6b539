using System.Data;
using MESClassLibrary.DAL;

namespace MESClassLibrary.BLL.Mistake247
{
    /// <summary>
    /// The station's device/part matches: a device code and a half-finished part number, the
    /// assembly part number (PartNo2) it becomes, its name and the pieces per box.
    /// </summary>
    public class MistakeBLL
    {
        public DataTable IsMatch(string deviceNo, string partNo)
        {
            return SqlHelper.ExecuteDataTable("select * from Mistake247 where DeviceNo = @DeviceNo and PartNo = @PartNo",
                "@DeviceNo", deviceNo, "@PartNo", partNo);
        }

        public DataTable SearchByNo(string partNo, string deviceNo)
        {
            return SqlHelper.ExecuteDataTable("select PartNo2, PartName2, PackCount from Mistake247 where PartNo = @PartNo and DeviceNo = @DeviceNo",
                "@PartNo", partNo, "@DeviceNo", deviceNo);
        }

        public DataTable SearchPartName(string partNo2)
        {
            return SqlHelper.ExecuteDataTable("select PartName2 from Mistake247 where PartNo2 = @PartNo2", "@PartNo2", partNo2);
        }
    }
}
