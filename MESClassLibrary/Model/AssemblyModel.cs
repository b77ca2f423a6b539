/*
 * Carries one scanned part's values, all as text, into AssemblyBLL.AddInfo, which writes each
 * property to the Assembly247 column of the same name.
 */
namespace MESClassLibrary.Model
{
    public class AssemblyModel
    {
        /// <summary>
        /// The row key that UpdateInfo later matches to set PrintFlag.
        /// </summary>
        public string ID { get; set; }
        public string PartNo { get; set; }
        public string PartName { get; set; }
        public string Des { get; set; }
        public string BatchNo { get; set; }
        public string PartType { get; set; }
        public string Color { get; set; }
        public string ColorNo { get; set; }
        public string TapeBatchNo { get; set; }
        public string Validity { get; set; }
        public string ValidityDate { get; set; }
    }
}
