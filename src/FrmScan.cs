/*
 * Pairs a scanned device code with a scanned part code, records each matched part and prints from
 * the part's template, then prints a packing list when the running count reaches the pack size.
 * The operator scans the device into textBox1, and Enter there unlocks textBox2. Enter in textBox2
 * runs the match through MistakeBLL. On success the part row is stored through AssemblyBLL, its
 * template is printed, and the stored count is compared with PackCount. A full pack adds a box row
 * through BoxBLL with the next box number for that part and day. Clearing checkBox1 reveals a
 * panel that prints a box by hand from an assembly code and a typed quantity, using the same daily
 * box numbering.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PunchingMistake
{
    public partial class FrmScan : Form
    {
        public FrmScan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs as the form loads. Only the device box is usable at first, the part box stays
        /// disabled until a device code is entered, and the manual box panel stays hidden until
        /// checkBox1 is cleared.
        /// </summary>
        private void FrmScan_Load(object sender, EventArgs e)
        {
            CheckForIllegalCrossThreadCalls = false;

            this.textBox1.TabIndex = 0;
            this.textBox1.Focus();
            this.textBox1.Enabled = true;
            this.textBox2.Enabled = false;
            this.checkBox1.Visible = true;
            this.panel1.Visible = false;

            this.textBox1.TabIndex = 0;
            this.textBox1.Focus();
        }


        /// <summary>
        /// Enter in the device box gates the part box. A non-blank device code enables textBox2 and
        /// moves focus there, while a blank one shows a prompt and leaves textBox2 disabled. Other
        /// keys do nothing, and the device code is not checked against anything until a part is
        /// scanned.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (textBox1.Text.Trim() != "")
                    {
                        this.textBox2.Enabled = true;
                        this.textBox2.Focus();
                    }
                    else
                    {
                        MessageBox.Show("请扫描设备条码!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MESClassLibrary.BLL.Log.LogErrBLL.AddInfo(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod());
            }



        }


        /// <summary>
        /// Handles Enter in the part box and runs one whole match, record and print cycle for one
        /// scanned part. Any exception, whether from parsing, the database, the config lookups or
        /// the printer, lands in the catch. The catch logs it and leaves both text boxes as they
        /// were, so the operator can rescan.
        /// </summary>
        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // All helpers and models are created on each Enter press, so between scans
                    // nothing carries over except the control states and the two static fields.
                    MESClassLibrary.BLL.Mistake247.MistakeBLL mistakeBLL = new MESClassLibrary.BLL.Mistake247.MistakeBLL();
                    gregn6Lib.GridppReport report = new gregn6Lib.GridppReportClass();
                    MESClassLibrary.BLL.BasicInfo.ColorBLL colorBLL = new MESClassLibrary.BLL.BasicInfo.ColorBLL();
                    MESClassLibrary.BLL.Mistake247.AssemblyBLL assemblyBLL = new MESClassLibrary.BLL.Mistake247.AssemblyBLL();
                    MESClassLibrary.BLL.Mistake247.BoxBLL boxBLL = new MESClassLibrary.BLL.Mistake247.BoxBLL();
                    MESClassLibrary.Model.BoxModel boxModel = new MESClassLibrary.Model.BoxModel();
                    MESClassLibrary.Model.AssemblyModel assemblyModel = new MESClassLibrary.Model.AssemblyModel();

                    report.Printer.PrinterName = "";



                    int iCount = 0;
                    string NewPartNo = "";

                    // On a blank part code the method returns with textBox2 still enabled, so a
                    // rescan can follow at once.
                    if (this.textBox2.Text.Trim() == "")
                    {
                        MessageBox.Show("请扫描半成品条码!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // The part number is cut from the scanned code in one of two ways. A code of
                    // exactly 20 characters gives its first ten, so a 20-character code starting
                    // 1230002601 gives 1230002601. Any other length gives the text before the
                    // first dot, so ABC.0001 gives ABC. A code of another length with no dot makes
                    // IndexOf return -1, Substring throws, and the catch logs it.
                    if (this.textBox2.Text.Length == 20)
                    {
                        NewPartNo = this.textBox2.Text.Substring(0, 10);
                    }
                    else
                    {
                        NewPartNo = this.textBox2.Text.Substring(0, this.textBox2.Text.IndexOf("."));


                    }
                    string Deviceno = this.textBox1.Text.Trim();
                    // Any returned row counts as a match. A null or empty table goes to the
                    // failure prompt at the end of this block.
                    DataTable dt_MatchInfo = mistakeBLL.IsMatch(this.textBox1.Text.Trim(), NewPartNo);

                    if (dt_MatchInfo != null && dt_MatchInfo.Rows.Count > 0)
                    {
                        // One part number skips recording and printing entirely. It hides the
                        // check box and the manual panel and opens a new Form1 on each such scan,
                        // then falls through to clear the inputs. No code in this class shows the
                        // check box again after this.
                        if (NewPartNo == "1230002580")
                        {
                            checkBox1.Visible = false;
                            panel1.Visible = false;
                            Form1 fm = new Form1();
                            fm.Show();
                        }
                        else
                        {
                            // SearchByNo maps the scanned part number and device to the stored
                            // assembly part number (PartNo2), its name and its pack size. If it
                            // returns no row, PartNo and PartName are not assigned here, but the
                            // row is still added and printed below.
                            DataTable dt_partInfo = mistakeBLL.SearchByNo(NewPartNo, Deviceno);

                            if (dt_partInfo != null && dt_partInfo.Rows.Count > 0)
                            {
                                assemblyModel.PartNo = dt_partInfo.Rows[0]["PartNo2"].ToString();

                                // Des is set from three fixed groups of four assembly part numbers
                                // each. Any other part number leaves Des unassigned, and that same
                                // value is later copied to the box row.
                                if (assemblyModel.PartNo == "A2477204706" || assemblyModel.PartNo == "A2477305403" || assemblyModel.PartNo == "A2477204606" || assemblyModel.PartNo == "A2477305303")
                                {
                                    assemblyModel.Des = "装饰条-高光电镀";

                                }
                                if (assemblyModel.PartNo == "A2477204906" || assemblyModel.PartNo == "A2477305603" || assemblyModel.PartNo == "A2477204806" || assemblyModel.PartNo == "A2477305503")
                                {
                                    assemblyModel.Des = "装饰条-喷涂";

                                }

                                if (assemblyModel.PartNo == "A2477205106" || assemblyModel.PartNo == "A2477305803" || assemblyModel.PartNo == "A2477205006" || assemblyModel.PartNo == "A2477305703")
                                {
                                    assemblyModel.Des = "装饰条-珍珠镍电镀";
                                }
                                assemblyModel.PartName = dt_partInfo.Rows[0]["PartName2"].ToString();
                                // PackCount must parse as an int. A non-numeric value throws here,
                                // before any row has been added.
                                iCount = Convert.ToInt32(dt_partInfo.Rows[0]["PackCount"].ToString());
                            }
                            // A fresh Guid gives each scan its own ID, including a repeat scan of
                            // the same code.
                            assemblyModel.ID = Guid.NewGuid().ToString();

                            // The batch is the date as yyMMdd, so 2024-07-15 gives "240715". Box
                            // numbering restarts under each new batch, because the box lookup below
                            // filters on it.
                            assemblyModel.BatchNo = DateTime.Now.ToString("yyyy-MM-dd").Substring(2, 2) + DateTime.Now.ToString("yyyy-MM-dd").Substring(5, 2) + DateTime.Now.ToString("yyyy-MM-dd").Substring(8, 2);
                            // Each part number picks the part type, its label template and its
                            // printer. If none matches, no template is loaded, and PrinterName
                            // stays at the empty value set above.
                            if (NewPartNo == "1230002601" || NewPartNo == "1230003122")
                            {
                                assemblyModel.PartType = "X247 左侧前门板";
                                report.LoadFromFile(@"D:\X247 左侧前门板.grf");
                                report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                            }
                            if (NewPartNo == "1230002604" || NewPartNo == "1230003130")
                            {
                                assemblyModel.PartType = "X247 左侧后门板";
                                report.LoadFromFile(@"D:\X247 左侧后门板.grf");
                                report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                            }
                            if (NewPartNo == "1230002602" || NewPartNo == "1230003126")
                            {
                                assemblyModel.PartType = "X247 右侧前门板";
                                report.LoadFromFile(@"D:\X247 右侧前门板.grf");
                                report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                            }
                            if (NewPartNo == "1230002605" || NewPartNo == "1230003134")
                            {
                                assemblyModel.PartType = "X247 右侧后门板";
                                report.LoadFromFile(@"D:\X247 右侧后门板.grf");
                                report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                            }
                            if (NewPartNo == "1230002609")
                            {
                                assemblyModel.PartType = "X247 前部左侧轮眉";
                                report.LoadFromFile(@"D:\X247 前部左侧轮眉.grf");
                                report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                            }
                            if (NewPartNo == "1230002615")
                            {
                                assemblyModel.PartType = "X247 后部左侧后轮眉";
                                report.LoadFromFile(@"D:\X247 后部左侧后轮眉.grf");
                                report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                            }
                            if (NewPartNo == "1230002612")
                            {
                                assemblyModel.PartType = "X247 前部右侧轮眉";
                                report.LoadFromFile(@"D:\X247 前部右侧轮眉.grf");
                                report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                            }
                            if (NewPartNo == "1230002617")
                            {
                                assemblyModel.PartType = "X247 右侧后部后轮眉";
                                report.LoadFromFile(@"D:\X247 右侧后部后轮眉.grf");
                                report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                            }
                            if (NewPartNo == "1230002619")
                            {
                                assemblyModel.PartType = "X247 后部左侧前轮眉";
                            }
                            if (NewPartNo == "1230002621")
                            {
                                assemblyModel.PartType = "X247 后部右侧前轮眉";
                            }
                            if (NewPartNo == "1230002627")
                            {
                                assemblyModel.PartType = "X247 后部左侧扰流板";
                                report.LoadFromFile(@"D:\X247 后部左侧扰流板眉.grf");
                                report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                            }
                            if (NewPartNo == "1230002600")
                            {
                                assemblyModel.PartType = "X247 后部右侧扰流板";
                                report.LoadFromFile(@"D:\X247 后部右侧扰流板.grf");
                                report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                            }
                            // Every recorded part gets a fixed colour text, an empty colour
                            // number, a tape batch equal to the day's batch, and a validity window
                            // of three months from today, for example from 2024-07-15 to
                            // 2024-10-15. AddMonths clamps to the month end, so 2024-11-30 runs to
                            // 2025-02-28.
                            assemblyModel.Color = "通用";
                            assemblyModel.ColorNo = "";
                            assemblyModel.TapeBatchNo = assemblyModel.BatchNo;
                            assemblyModel.Validity = "3个月";
                            assemblyModel.ValidityDate = "从" + DateTime.Now.ToString("yyyy-MM-dd") + "到" + DateTime.Now.AddMonths(3).ToString("yyyy-MM-dd");
                            // The assembly row is stored before printing and updated only after
                            // Print returns. If printing throws, the row stays without that update
                            // and no box logic runs for this scan.
                            assemblyBLL.AddInfo(assemblyModel);

                            report.Register("");
                            // The connection string and printer names come from the config file. A
                            // missing entry returns null, so ToString throws and the catch logs
                            // it.
                            report.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["report"].ToString();
                            report.Print(false);

                            assemblyBLL.UpdateInfo(assemblyModel);



                            // Only the first row's sum column is read as the stored count for this
                            // assembly part number.
                            DataTable dt_Sum = assemblyBLL.SearchCount(assemblyModel.PartNo);

                            if (dt_Sum != null && dt_Sum.Rows.Count >= 0)
                            {

                                // The box is full only when the stored count for this part equals
                                // PackCount exactly. If the part lookup above found no row,
                                // iCount stays 0 and this test compares the sum against 0.
                                if (Convert.ToInt32(dt_Sum.Rows[0]["sum"].ToString()) == iCount)
                                {
                                    //打印箱码
                                    string BoxNo = "";
                                    string lastBoxNo = "";
                                    // The previous box for this part and today's batch is taken
                                    // from the first returned row. The new number keeps everything
                                    // before the last six characters and adds one to those six
                                    // digits, zero-padded. For example, A2477204706.240715.000041
                                    // becomes A2477204706.240715.000042. A counter past 999999
                                    // gives seven digits, because PadLeft never shortens a string.
                                    DataTable dt_BoxNo = boxBLL.SearchByNo(assemblyModel.PartNo, assemblyModel.BatchNo);
                                    if (dt_BoxNo != null && dt_BoxNo.Rows.Count > 0)
                                    {
                                        lastBoxNo = dt_BoxNo.Rows[0]["BoxNo"].ToString();
                                        BoxNo = lastBoxNo.Substring(0, lastBoxNo.Length - 6) + (Convert.ToInt32(lastBoxNo.Substring(lastBoxNo.Length - 6, 6)) + 1).ToString().PadLeft(6, '0');
                                    }
                                    else
                                    {
                                        // When no box exists yet for this part and batch,
                                        // numbering starts at 000001, for example
                                        // A2477204706.240715.000001.
                                        BoxNo = assemblyModel.PartNo + "." + assemblyModel.BatchNo + ".000001";
                                    }

                                    // The box row takes its part number, name, batch and Des from
                                    // the assembly model, with BoxCount set to the pack size that
                                    // triggered it.
                                    boxModel.ID = Guid.NewGuid().ToString();
                                    boxModel.BoxNo = BoxNo;
                                    boxModel.PartNo = assemblyModel.PartNo;
                                    boxModel.PartName = assemblyModel.PartName;
                                    boxModel.BatchNo = assemblyModel.BatchNo;
                                    boxModel.BoxCount = iCount;
                                    boxModel.Des = assemblyModel.Des;
                                    // The box row is stored before the packing-list print.
                                    // UpdateInfo and UpdatePrintFlag run only after that print
                                    // returns.
                                    boxBLL.AddInfo(boxModel);

                                    // Each code of a label pair (for example 1230002601 or
                                    // 1230003122) loads the packing-list template and printer.
                                    if (NewPartNo == "1230002601" || NewPartNo == "1230003122")
                                    {
                                        report.LoadFromFile(@"D:\X247 左侧前门板装箱单.grf");
                                        report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                                    }
                                    if (NewPartNo == "1230002604" || NewPartNo == "1230003130")
                                    {
                                        report.LoadFromFile(@"D:\X247 左侧后门板装箱单.grf");
                                        report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                                    }
                                    if (NewPartNo == "1230002602" || NewPartNo == "1230003126")
                                    {
                                        report.LoadFromFile(@"D:\X247 右侧前门板装箱单.grf");
                                        report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                                    }
                                    if (NewPartNo == "1230002605" || NewPartNo == "1230003134")
                                    {
                                        report.LoadFromFile(@"D:\X247 右侧后门板装箱单.grf");
                                        report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                                    }
                                    if (NewPartNo == "1230002609")
                                    {
                                        report.LoadFromFile(@"D:\X247 前部左侧轮眉装箱单.grf");
                                        report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                                    }
                                    if (NewPartNo == "1230002615")
                                    {
                                        report.LoadFromFile(@"D:\X247 后部左侧轮眉装箱单.grf");
                                        report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                                    }
                                    if (NewPartNo == "1230002612")
                                    {
                                        report.LoadFromFile(@"D:\X247 前部右侧轮眉装箱单.grf");
                                        report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                                    }
                                    if (NewPartNo == "1230002617")
                                    {
                                        report.LoadFromFile(@"D:\X247 后部右侧后轮眉装箱单.grf");
                                        report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                                    }
                                    if (NewPartNo == "1230002619")
                                    {
                                        report.LoadFromFile(@"D:\X247 后部左侧前轮眉装箱单.grf");
                                        report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                                    }
                                    if (NewPartNo == "1230002621")
                                    {
                                        report.LoadFromFile(@"D:\X247 后部右侧前轮眉装箱单.grf");
                                        report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                                    }
                                    if (NewPartNo == "1230002627")
                                    {
                                        report.LoadFromFile(@"D:\X247 后部左侧扰流板装箱单.grf");
                                        report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                                    }
                                    if (NewPartNo == "1230002600")
                                    {
                                        report.LoadFromFile(@"D:\X247 后部右侧扰流板装箱单.grf");
                                        report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                                    }
                                    // If no branch above matched, report still holds the template
                                    // and printer set for the part's first print, so that same
                                    // template is printed again.
                                    report.Register("");
                                    report.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["report"].ToString();
                                    report.Print(false);

                                    boxBLL.UpdateInfo(boxModel);
                                    assemblyBLL.UpdatePrintFlag(assemblyModel);




                                }
                            }
                        }

                    }
                    else
                    {
                        // On no match both inputs are kept, so the operator can see which codes
                        // failed, and the static fields are not updated.
                        MessageBox.Show("匹配失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // After every handled match, including the Form1 case and parts whose pack is
                    // not yet full, the last part number and the untrimmed device text are kept in
                    // the static fields. Then both boxes clear and the cycle restarts at the
                    // device box.
                    temppartNo = NewPartNo;
                    tempdeviceno = this.textBox1.Text;

                    this.textBox1.Text = "";
                    this.textBox2.Text = "";
                    this.textBox2.Enabled = false;
                    this.textBox1.Focus();




                }

            }


            catch (Exception ex)
            {

                MESClassLibrary.BLL.Log.LogErrBLL.AddInfo(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// These are shared by all FrmScan instances and hold the last matched part number and
        /// device code. Within this class only the part-scan handler writes them.
        /// </summary>
        public static string temppartNo = "";
        public static string tempdeviceno = "";

        /// <summary>
        /// Clearing the check box shows the manual box panel, but checking it again does not hide
        /// it. Within this class the check state is read only here, so the part-scan handler prints
        /// packing lists whether or not it is checked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox1.Checked == false)
            {
                this.panel1.Visible = true;
            }

        }


        /// <summary>
        /// Prints one box by hand from the assembly code in textBox4 and the quantity in textBox3.
        /// The quantity checks run before the try, so they only show prompts. Everything after them
        /// ends in the logged catch, including a textBox4 shorter than 11 characters, which makes
        /// Substring throw.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (this.textBox3.Text.Trim() == "")
            {
                MessageBox.Show("请输入数量!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // This check refuses signs, decimals and inner spaces. A very long digit string still
            // passes it and then overflows Convert.ToInt32 at the BoxCount step, which is logged.
            if (!IsNumeric(this.textBox3.Text.Trim()))
            {
                MessageBox.Show("数量格式不正确!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                gregn6Lib.GridppReport report = new gregn6Lib.GridppReportClass();
                MESClassLibrary.BLL.Mistake247.AssemblyBLL assemblyBLL = new MESClassLibrary.BLL.Mistake247.AssemblyBLL();

                MESClassLibrary.BLL.Mistake247.MistakeBLL mistakeBLL = new MESClassLibrary.BLL.Mistake247.MistakeBLL();

                MESClassLibrary.BLL.Mistake247.BoxBLL boxBLL = new MESClassLibrary.BLL.Mistake247.BoxBLL();
                MESClassLibrary.Model.BoxModel boxModel = new MESClassLibrary.Model.BoxModel();
                MESClassLibrary.Model.AssemblyModel assemblyModel = new MESClassLibrary.Model.AssemblyModel();
                int iCount = 0;


                // The first 11 characters are taken as the assembly part number, so a code
                // starting A2477204606 gives A2477204606 and the rest is ignored.
                string PartNo = this.textBox4.Text.Substring(0, 11);
                // Only the name comes from the database here. A part number that is not found
                // leaves PartName unassigned, and the box is still created.
                DataTable dtpartname = mistakeBLL.SearchPartName(PartNo);
                if (dtpartname != null && dtpartname.Rows.Count > 0)
                {
                    boxModel.PartName = dtpartname.Rows[0]["PartName2"].ToString();
                }

                // These are the same three Des groups as the scan path, so manual and automatic
                // boxes for one part carry the same Des.
                if (PartNo == "A2477204706" || PartNo == "A2477305403" || PartNo == "A2477204606" || PartNo == "A2477305303")
                {
                    boxModel.Des = "装饰条-高光电镀";

                }
                if (PartNo == "A2477204906" || PartNo == "A2477305603" || PartNo == "A2477204806" || PartNo == "A2477305503")
                {
                    boxModel.Des = "装饰条-喷涂";

                }

                if (PartNo == "A2477205106" || PartNo == "A2477305803" || PartNo == "A2477205006" || PartNo == "A2477305703")
                {
                    boxModel.Des = "装饰条-珍珠镍电镀";
                }
                //M6光条的路径单独隔开
                if (PartNo == "A2477204606" || PartNo == "A2477204806" || PartNo == "A2477205006")
                {

                    // Here the template is chosen by assembly part number, not by the scanned part
                    // code. A number in no branch leaves the new report with no template loaded
                    // and no printer chosen by this code.
                    report.LoadFromFile(@"D:\X247 左侧前门板装箱单.grf");
                    report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                }
                if (PartNo == "A2477305303" || PartNo == "A2477305503" || PartNo == "A2477305703")
                {

                    report.LoadFromFile(@"D:\X247 左侧后门板装箱单.grf");
                    report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                }
                if (PartNo == "A2477204706" || PartNo == "A2477204906" || PartNo == "A2477205106")
                {
                    report.LoadFromFile(@"D:\X247 右侧前门板装箱单.grf");
                    report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                }

                //右侧后门板
                if (PartNo == "A2477305603" || PartNo == "A2477305403" || PartNo == "A2477305803")
                {
                    report.LoadFromFile(@"D:\X247 右侧后门板装箱单.grf");
                    report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                }
                //前部左侧轮眉
                if (PartNo == "A2478850022")
                {
                    report.LoadFromFile(@"D:\X247 前部左侧轮眉装箱单.grf");
                    report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                }
                //后部左侧轮眉
                if (PartNo == "A2478850222")
                {
                    report.LoadFromFile(@"D:\X247 后部左侧轮眉装箱单.grf");
                    report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer1"].ToString();
                }
                //前部右侧轮眉
                if (PartNo == "A2478850122")
                {
                    report.LoadFromFile(@"D:\X247 前部右侧轮眉装箱单.grf");
                    report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                }
                //右侧后部后轮眉
                if (PartNo == "A2478850322")
                {
                    report.LoadFromFile(@"D:\X247 后部右侧后轮眉装箱单.grf");
                    report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                }
                //后部左侧前轮眉
                if (PartNo == "A2477309400")
                {
                    report.LoadFromFile(@"D:\X247 后部左侧前轮眉装箱单.grf");
                    report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                }
                //后部右侧前轮眉
                if (PartNo == "A2477309600")
                {
                    report.LoadFromFile(@"D:\X247 后部右侧前轮眉装箱单.grf");
                    report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                }
                //后部左侧扰流板
                if (PartNo == "A2477901300")
                {
                    report.LoadFromFile(@"D:\X247 后部左侧扰流板装箱单.grf");
                    report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();
                }
                //后部右侧扰流板
                if (PartNo == "A2477901400")
                {
                    report.LoadFromFile(@"D:\X247 后部右侧扰流板装箱单.grf");
                    report.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["Printer2"].ToString();

                }

                //箱码流水号
                string BoxNo = "";
                string lastBoxNo = "";

                // The batch, the box lookup and the increment all match the scan path, so for one
                // part number manual and automatic boxes share one daily sequence. If the last
                // stored box ends in .000007, this one ends in .000008.
                string BatchNo = DateTime.Now.ToString("yyyy-MM-dd").Substring(2, 2) + DateTime.Now.ToString("yyyy-MM-dd").Substring(5, 2) + DateTime.Now.ToString("yyyy-MM-dd").Substring(8, 2);
                DataTable dt_BoxNo = boxBLL.SearchByNo(PartNo, BatchNo);
                if (dt_BoxNo != null && dt_BoxNo.Rows.Count > 0)
                {
                    lastBoxNo = dt_BoxNo.Rows[0]["BoxNo"].ToString();
                    BoxNo = lastBoxNo.Substring(0, lastBoxNo.Length - 6) + (Convert.ToInt32(lastBoxNo.Substring(lastBoxNo.Length - 6, 6)) + 1).ToString().PadLeft(6, '0');
                }
                else
                {
                    BoxNo = PartNo + "." + BatchNo + ".000001";
                }

                boxModel.ID = Guid.NewGuid().ToString();
                boxModel.BoxNo = BoxNo;
                boxModel.PartNo = PartNo;
                boxModel.BatchNo = BatchNo;
                // BoxCount is the typed quantity, not a pack size read from the database.
                boxModel.BoxCount = Convert.ToInt32(this.textBox3.Text.Trim());
                boxBLL.AddInfo(boxModel);


                // The box row is added before printing. UpdateInfo and UpdatePrintFlag run only
                // if Print returns normally.
                report.Register("");
                report.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["report"].ToString();
                report.Print(false);

                boxBLL.UpdateInfo(boxModel);
                // This calls the string overload with just the part number, while the scan path
                // passes the whole assembly model.
                assemblyBLL.UpdatePrintFlag(PartNo);



            }
            catch (Exception ex)
            {

                MESClassLibrary.BLL.Log.LogErrBLL.AddInfo(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        #region 判断输入的是否整数

        /// <summary>
        /// Returns true only when the text is one or more digits and nothing else, so 0, 12 and 007
        /// pass while an empty string, -5 and 1.5 fail. In .NET, \d after the first character also
        /// matches other Unicode decimal digits.
        /// </summary>
        private static bool IsNumeric(string str)
        {

            System.Text.RegularExpressions.Regex _regex = new System.Text.RegularExpressions.Regex("^[0-9]\\d*$");
            return _regex.IsMatch(str);

        }

        #endregion

        /// <summary>
        /// Enter in the assembly-code box only moves focus to the quantity box. The code is read
        /// and checked when the print button is clicked.
        /// </summary>
        private void textBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.textBox3.Focus();
            }
        }

    }
}
