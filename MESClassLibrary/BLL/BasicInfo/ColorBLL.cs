/*
 * Declares an empty class with no fields, methods or behavior.
 */
namespace MESClassLibrary.BLL.BasicInfo
{
    public class ColorBLL
    {
    }
}
