/*
 * Tests the scanning window end to end. Each test empties the tables, seeds three device/part
 * matches and shows a new FrmScan. It then types into the form's text boxes and calls its private
 * event handlers by reflection. Finally it checks the rows written and the lines the print engine
 * wrote to the console. Console output is captured for the whole test and restored in Dispose, so
 * the assembly attribute turns off parallel runs to keep tests from mixing their output.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MESClassLibrary.BLL.Mistake247;
using MESClassLibrary.DAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PunchingMistake.Tests
{
    /// <summary>
    /// Drives FrmScan as a user would, against the database that db/setup.sh makes, and reads the
    /// tables and the print engine stand-in's lines.
    /// </summary>
    public class FrmScanTests : IDisposable
    {
        private readonly FrmScan form = new FrmScan();
        private readonly StringWriter printed = new StringWriter();
        private readonly TextWriter console = Console.Out;
        /// <summary>
        /// The expected batch number: the current date as six digits of year, month and day, which
        /// the tests expect in BatchNo and in box numbers.
        /// </summary>
        private readonly string batch = DateTime.Now.ToString("yyMMdd");

        public FrmScanTests()
        {
            // LogErr is emptied too, so the error test can count exactly one row.
            SqlHelper.ExecuteDataTable("truncate Mistake247, Assembly247, Box247, LogErr");
            // All three matches are for DEV01, with pack counts of 10, 2 and 1. Ten lets one scan
            // print without boxing, two lets a second scan fill a box, and the third part opens
            // Form1 instead.
            SqlHelper.ExecuteDataTable("insert into Mistake247 (DeviceNo, PartNo, PartNo2, PartName2, PackCount) values "
                + "('DEV01', '1230002601', 'A2477204606', '左前门板', 10), ('DEV01', '1230003122', 'A2477204706', '右前门板', 2), ('DEV01', '1230002580', 'A0000002580', '特殊件', 1)");
            // Redirected before the form is shown, so every print line lands in printed.
            Console.SetOut(printed);
            form.Show();
        }

        public void Dispose()
        {
            Console.SetOut(console);
            // ToList copies the list first, because closing a form changes Application.OpenForms
            // during the loop.
            foreach (Form1 fm in Application.OpenForms.OfType<Form1>().ToList())
            {
                fm.Close();
            }
            form.Close();
        }

        private T Control<T>(string name) where T : Control
        {
            // Searches nested containers too. An unknown name throws on the [0] index.
            return (T)form.Controls.Find(name, true)[0];
        }

        private void Call(string handler, EventArgs e)
        {
            // The handlers are private instance methods, called with the form as sender. An
            // exception inside one arrives wrapped in TargetInvocationException.
            typeof(FrmScan).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e });
        }

        /// <summary>
        /// The device code must be entered first, because its Enter is what enables the part box.
        /// </summary>
        private void Scan(string deviceNo, string partCode)
        {
            Control<TextBox>("textBox1").Text = deviceNo;
            Call("textBox1_KeyDown", new KeyEventArgs(Keys.Enter));
            Control<TextBox>("textBox2").Text = partCode;
            Call("textBox2_KeyDown", new KeyEventArgs(Keys.Enter));
        }

        [Fact]
        public void Start_EnablesDeviceEntryOnly()
        {
            // At start only the device box takes input, automatic mode is checked and the manual
            // box panel is hidden.
            Assert.True(Control<TextBox>("textBox1").Enabled);
            Assert.False(Control<TextBox>("textBox2").Enabled);
            Assert.True(Control<CheckBox>("checkBox1").Checked);
            Assert.False(Control<Panel>("panel1").Visible);
        }

        [Fact]
        public void DeviceScan_EnablesPartEntry()
        {
            Control<TextBox>("textBox1").Text = "DEV01";
            Call("textBox1_KeyDown", new KeyEventArgs(Keys.Enter));
            Assert.True(Control<TextBox>("textBox2").Enabled);
        }

        [Fact]
        public void PartScan_SavesAssemblyRowAndPrintsLabel()
        {
            // A twenty-character code whose first ten characters match the PackCount 10 row, so
            // one scan prints a label but fills no box.
            Scan("DEV01", "1230002601ABCDEFGHIJ");

            DataTable dt = SqlHelper.ExecuteDataTable("select * from Assembly247");
            Assert.Single(dt.Rows);
            Assert.Equal("A2477204606", dt.Rows[0]["PartNo"]);
            Assert.Equal("左前门板", dt.Rows[0]["PartName"]);
            Assert.Equal("装饰条-高光电镀", dt.Rows[0]["Des"]);
            Assert.Equal(batch, dt.Rows[0]["BatchNo"]);
            Assert.Equal("X247 左侧前门板", dt.Rows[0]["PartType"]);
            Assert.Equal("3个月", dt.Rows[0]["Validity"]);
            Assert.Equal(true, dt.Rows[0]["PrintFlag"]);
            Assert.Equal(false, dt.Rows[0]["BoxFlag"]);
            // The label template path is built from PartType, and the label goes to Printer1.
            Assert.Equal("print D:\\X247 左侧前门板.grf on Printer1" + Environment.NewLine, printed.ToString());
            Assert.Equal("", Control<TextBox>("textBox1").Text);
            Assert.Equal("", Control<TextBox>("textBox2").Text);
            Assert.False(Control<TextBox>("textBox2").Enabled);
            Assert.Empty(SqlHelper.ExecuteDataTable("select * from Box247").Rows);
        }

        [Fact]
        public void FullBox_SavesNumberedBoxAndPrintsPackingList()
        {
            // With PackCount 2, the first scan leaves Box247 empty and the second fills the box.
            Scan("DEV01", "1230003122ABCDEFGHIJ");
            Assert.Empty(SqlHelper.ExecuteDataTable("select * from Box247").Rows);
            Scan("DEV01", "1230003122ABCDEFGHIK");

            DataTable box = SqlHelper.ExecuteDataTable("select * from Box247");
            Assert.Single(box.Rows);
            // The box number is the assembly part number, the batch and a six-digit sequence
            // joined by dots; a batch's first box is 000001.
            Assert.Equal("A2477204706." + batch + ".000001", box.Rows[0]["BoxNo"]);
            Assert.Equal(2, box.Rows[0]["BoxCount"]);
            Assert.Equal("右前门板", box.Rows[0]["PartName"]);
            Assert.Equal(true, box.Rows[0]["PrintFlag"]);
            Assert.EndsWith("print D:\\X247 左侧前门板装箱单.grf on Printer1" + Environment.NewLine, printed.ToString());
            // Filling the box marked both scanned parts as boxed.
            Assert.Empty(SqlHelper.ExecuteDataTable("select * from Assembly247 where not BoxFlag").Rows);

            Scan("DEV01", "1230003122ABCDEFGHIL");
            Scan("DEV01", "1230003122ABCDEFGHIM");
            // The third and fourth scans fill a second box, which sorts highest as 000002.
            Assert.Equal("A2477204706." + batch + ".000002", SqlHelper.ExecuteDataTable("select BoxNo from Box247 order by BoxNo desc").Rows[0]["BoxNo"]);
        }

        [Fact]
        public void Part1230002580_OpensForm1AndSavesNothing()
        {
            // This part number opens Form1, saves no row and prints nothing.
            Scan("DEV01", "1230002580ABCDEFGHIJ");

            Assert.Single(Application.OpenForms.OfType<Form1>());
            Assert.Empty(SqlHelper.ExecuteDataTable("select * from Assembly247").Rows);
            Assert.Equal("", printed.ToString());
        }

        [Fact]
        public void ManualBox_SavesAndPrintsBoxAfterTheDaysLast()
        {
            // Boxes 3 and 7 already exist for today. The next number follows the highest, giving
            // 000008, not the count plus one.
            SqlHelper.ExecuteDataTable("insert into Box247 (ID, BoxNo, PartNo, BatchNo) values ('old3', @Box3, 'A2477204606', @BatchNo), ('old7', @Box7, 'A2477204606', @BatchNo)",
                "@Box3", "A2477204606." + batch + ".000003", "@Box7", "A2477204606." + batch + ".000007", "@BatchNo", batch);
            // Unchecking automatic mode shows the manual box panel.
            Control<CheckBox>("checkBox1").Checked = false;
            Assert.True(Control<Panel>("panel1").Visible);

            // The manual code is the part number, the batch and four more digits with no dots;
            // textBox3 holds the piece count.
            Control<TextBox>("textBox4").Text = "A2477204606" + batch + "0001";
            Control<TextBox>("textBox3").Text = "5";
            Call("button2_Click", EventArgs.Empty);

            DataTable box = SqlHelper.ExecuteDataTable("select * from Box247 where ID not like 'old%'");
            Assert.Single(box.Rows);
            Assert.Equal("A2477204606." + batch + ".000008", box.Rows[0]["BoxNo"]);
            Assert.Equal(5, box.Rows[0]["BoxCount"]);
            // Matches the PartName2 of the Mistake247 row whose PartNo2 is this part number.
            Assert.Equal("左前门板", box.Rows[0]["PartName"]);
            Assert.Equal(true, box.Rows[0]["PrintFlag"]);
            Assert.Equal("print D:\\X247 左侧前门板装箱单.grf on Printer1" + Environment.NewLine, printed.ToString());
        }

        [Fact]
        public void PartCodeWithoutDot_LogsErrorAndKeepsInputs()
        {
            // A bare ten-character code makes the handler fail. It logs one LogErr row under its
            // own name and leaves both inputs filled for another try.
            Scan("DEV01", "1230002601");

            DataTable log = SqlHelper.ExecuteDataTable("select * from LogErr");
            Assert.Single(log.Rows);
            Assert.Equal("textBox2_KeyDown", log.Rows[0]["MethodName"]);
            Assert.Equal("DEV01", Control<TextBox>("textBox1").Text);
            Assert.Equal("1230002601", Control<TextBox>("textBox2").Text);
        }

        [Fact]
        public void IsMatch_GivesNoRowForAnUnpairedDevice()
        {
            // Both columns must match, and no rows are seeded for DEV02.
            Assert.Empty(new MistakeBLL().IsMatch("DEV02", "1230002601").Rows);
        }
    }
}
