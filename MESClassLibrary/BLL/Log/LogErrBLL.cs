using System.Reflection;
using MESClassLibrary.DAL;

namespace MESClassLibrary.BLL.Log
{
    public class LogErrBLL
    {
        /// <summary>
        /// Stores an error text with the type and name of the method it came from, and the time.
        /// </summary>
        public static void AddInfo(string info, MethodBase method)
        {
            SqlHelper.ExecuteDataTable("insert into LogErr (Info, ClassName, MethodName) values (@Info, @ClassName, @MethodName)",
                "@Info", info, "@ClassName", method.DeclaringType.FullName, "@MethodName", method.Name);
        }
    }
}
