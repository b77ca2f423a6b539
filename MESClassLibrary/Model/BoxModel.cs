/*
 * Carries one box's values into BoxBLL.AddInfo. BoxCount, the only numeric property, holds the
 * pieces packed.
 */
namespace MESClassLibrary.Model
{
    public class BoxModel
    {
        public string ID { get; set; }
        public string BoxNo { get; set; }
        public string PartNo { get; set; }
        public string PartName { get; set; }
        public string BatchNo { get; set; }
        public string Des { get; set; }
        public int BoxCount { get; set; }
    }
}
