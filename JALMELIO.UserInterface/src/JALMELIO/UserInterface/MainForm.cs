/*
 * Hosts the main window as a single instance. It has a top bar of tab buttons and a patient list,
 * and a centre panel that shows one of five cached user controls at a time. The constructor builds
 * the controls and, in the patient edition, fills the list; in the doctor edition the Load handler
 * logs in first and then fills it from the current doctor. Choosing a patient sets
 * PatientManager's current patient and refreshes whichever control is showing. A Runtimer connect
 * event is passed to the UI thread, ties the meter to a patient and may read its results on a
 * worker thread behind a modal hourglass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using JALMELIO.Business.Patients;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Runtimes;
using JALMELIO.Business.Doctors;
using System.Threading;
using Valneno.UserInterface;
using Valneno.UI.Common.PC;
using Valneno.Xml;

namespace JALMELIO.UserInterface
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        static object _sync = new Object();
        static MainForm _instance = null;

        /// <summary>
        /// Creates the form on the first call under _sync, so concurrent callers get the same
        /// instance; the constructor is private, so this is the only way to obtain the form.
        /// </summary>
        public static MainForm GetInstance()
        {
            lock (_sync)
            {
                if (_instance == null)
                {
                    _instance = new MainForm();
                }
            }
            return _instance;
        }

        //功能TAB页标签常量定义

        const string UCPatient = "UCPatient";
        /// <summary>
        /// Keys into _dicUCs; each button handler looks up its control by one of these.
        /// </summary>
        const string UCDoctorInfos = "UCDoctorInfos";
        const string UCReports = "UCReports";
        const string UCDevice = "UCDevice";
        const string UCGeneral = "UCGeneral";     
        //包含所有TAB页主面板的字典
        Dictionary<string, UserControl> _dicUCs = new Dictionary<string, UserControl>();


        /// <summary>
        /// Used as the pen colour of the top panel's bottom line and as the start colour of both
        /// side-panel gradients.
        /// </summary>
        Color picOrange = Color.FromArgb(251,186,0);

        private Runtimer _runtimer;
        /// <summary>
        /// Set by DeviceConnectFunc before a read starts and cleared by ClosefrmHourglass once the
        /// read thread finishes, provided the hourglass is still visible.
        /// </summary>
        private Valneno.UserInterface.FrmHourglass frmHourglass;
        private Thread getResultThread;

        /// <summary>
        /// Holds at most one button, the highlighted one; btnClickPrompt empties it before adding.
        /// </summary>
        List<Button> curBtn = new List<Button>();

        private MainForm()
        {
            InitializeComponent();


   
			this.Text = ConstConfig.GetValue("CompanyName");

            //构建TAB页字典
            _dicUCs = new Dictionary<string, UserControl>();
            // Each control is created once here and reused on every tab switch; Controls.Clear
            // removes a control from the panel without disposing it, so the same instance and its
            // state come back each time.
            _dicUCs.Add(UCPatient, new Valneno.UserInterface.UCPatient());
            _dicUCs.Add(UCDoctorInfos, new Valneno.UserInterface.UCDoctorInfos());
            _dicUCs.Add(UCReports, new Valneno.UserInterface.UCReports());
            _dicUCs.Add(UCDevice, new Valneno.UserInterface.UCDevice());
            _dicUCs.Add(UCGeneral, new Valneno.UserInterface.UCGeneral());

            //默认进入测量面板
            this.pnlMainCenter.Controls.Clear();
            // The reports control is placed before the list is filled, so when SelectedIndex is
            // set below, cmbPatients_SelectedIndexChanged finds it showing and loads the first
            // patient's results.
            UserControl newUC = _dicUCs[UCReports];
            newUC.Dock = DockStyle.Fill;
            this.pnlMainCenter.Controls.Add(newUC);

            this.btnClickPrompt(this.btnReport);

            // In the patient edition the list comes from every patient held by PatientManager; in
            // the doctor edition it stays empty until login in MainForm_Load. bool.Parse accepts
            // only True or False, in any letter case, and throws on any other value.
            if (!bool.Parse(ConstConfig.GetValue(Consts.DoctorVersion)))
            {
                foreach (Patient p in PatientManager.GetInstance().DicPatient.Values)
                {
                    this.cmbPatients.Items.Add(p);
                }
            }

            // Setting SelectedIndex raises SelectedIndexChanged, which makes the first patient
            // current; with an empty list no patient is chosen here.
            if (cmbPatients.Items.Count > 0)
            {
                cmbPatients.SelectedIndex = 0;
            }

            _runtimer = Runtimer.GetInstance();
            // Subscribed once for the life of the form; the handler may be called on a thread
            // other than the UI thread.
            _runtimer.DeviceConnectEvent += new BoolInfoHandler(Runtimer_DeviceConnectEvent);
        }

        #region 加载
        void MainForm_Load(object sender, EventArgs e)
        {
            // In the doctor edition, login comes before anything else, and the patient list is
            // filled only after a successful login.
            if (bool.Parse(ConstConfig.GetValue(Consts.DoctorVersion)))
            {
                FrmLogin frmLogin = new Valneno.UserInterface.FrmLogin();

                if (DialogResult.OK == frmLogin.ShowDialog())
                {
                    btnDoctor.Visible = true;

                    
                    DoctorManager.GetInstance().CurDoctor.FuncLoadRelationDB();
                    Dictionary<String, Patient> dicPatient = DoctorManager.GetInstance().CurDoctor.FuncQueryPatient(true);

                    foreach (Patient p in dicPatient.Values)
                    {
                        this.cmbPatients.Items.Add(p);
                    }
                    // As in the patient edition, the first entry becomes the current patient.
                    if (cmbPatients.Items.Count > 0)
                    {
                        cmbPatients.SelectedIndex = 0;
                    }
                }
                else
                {
                    // A cancelled or failed login ends the whole process with exit code 0 before
                    // the window is shown.
                    System.Environment.Exit(0);
                }
            }
           else
            {
                btnDoctor.Visible = false;
            }

            btnHelp.Visible = true;

            // The size is fixed here at 1080 by 700, whatever the resources set.
            this.Height = 700;
            this.Width = 1080;

            this.StartPosition = FormStartPosition.CenterScreen;
            this.Activate();            
            this.BringToFront();

            // Called last, once the buttons and the patient list are in place.
            _runtimer.FuncCheckConnectEntrance();
        }
        #endregion

        #region 绘制容器背景
        private void pnlMain_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The 6-pixel pen is centred on y = Height - 3, so it covers the bottom 6 pixels. For a
        /// panel 60 pixels high, the line sits at y 57 and fills rows 54 to 60.
        /// </summary>
        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(this.picOrange, 6))
            {
                e.Graphics.DrawLine(pen, new Point(0, this.pnlTop.Height-3), new Point(this.pnlTop.Width, this.pnlTop.Height-3));
            }
        }

        private void pnlMainLeft_Paint(object sender, PaintEventArgs e)
        {
            // The gradient runs diagonally from the top-left corner to the bottom-right corner, so
            // it fades from picOrange to white across the whole panel at any size; the brush is
            // disposed after each paint.
            LinearGradientBrush linGrBrush = new LinearGradientBrush(new Point(0, 0), new Point(this.pnlMainLeft.Width, this.pnlMainLeft.Height), this.picOrange, Color.White);
            e.Graphics.FillRectangle(linGrBrush, 0, 0, this.pnlMainLeft.Width, this.pnlMainLeft.Height);
            linGrBrush.Dispose();
        }

        private void pnlMainRight_Paint(object sender, PaintEventArgs e)
        {
            // Same diagonal gradient as the left panel, sized to this panel.
            LinearGradientBrush linGrBrush = new LinearGradientBrush(new Point(0, 0), new Point(this.pnlMainRight.Width, this.pnlMainRight.Height), this.picOrange, Color.White);
            e.Graphics.FillRectangle(linGrBrush, 0, 0, this.pnlMainRight.Width, this.pnlMainRight.Height);
            linGrBrush.Dispose();
        }

        
        #endregion


        #region 控制 容器 切换
        //显示使用者资料画面
        private void btnDoctor_Click(object sender, EventArgs e)
        {
            // Highlight first, then swap. pnlMainCenter always holds exactly one control, which
            // cmbPatients_SelectedIndexChanged and DeviceConnectFunc read as Controls[0].
            btnClickPrompt(sender);

            pnlMainCenter.Controls.Clear();
            UserControl newUC = _dicUCs[UCDoctorInfos];
            newUC.Dock = DockStyle.Fill;
            (newUC as Valneno.UserInterface.UCDoctorInfos).FuncRefreshDoctor();
            // Added after the refresh, so the control appears already filled.
            pnlMainCenter.Controls.Add(newUC);
        }

        //显示测量面板
        private void btnReport_Click(object sender, EventArgs e)
        {
            btnClickPrompt(sender);

            pnlMainCenter.Controls.Clear();
            UserControl newUC = _dicUCs[UCReports];
            newUC.Dock = DockStyle.Fill;
            // The patient may have been chosen or added on another tab: its results are loaded
            // and recalculated as on a patient change here.
            if (PatientManager.GetInstance().CurPatient != null)
            {
                PatientManager.GetInstance().CurPatient.FuncQueryResult();
                PatientManager.GetInstance().CurPatient.FuncCalcute();
            }
            //重置各项数据显示
            (newUC as Valneno.UserInterface.UCReports).tbCResults_SelectedIndexChanged(null, null);
            pnlMainCenter.Controls.Add(newUC);
        }

        //显示每日血糖记录面板
        private void btnPatient_Click(object sender, EventArgs e)
        {
            btnClickPrompt(sender);

            pnlMainCenter.Controls.Clear();
            UserControl newUC = _dicUCs[UCPatient];
            newUC.Dock = DockStyle.Fill;
            (newUC as Valneno.UserInterface.UCPatient).FuncRefreshPatient();
            pnlMainCenter.Controls.Add(newUC);
        }

        //显示仪器面板
        private void btnDevice_Click(object sender, EventArgs e)
        {
            btnClickPrompt(sender);

            pnlMainCenter.Controls.Clear();
            UserControl newUC = _dicUCs[UCDevice];
            newUC.Dock = DockStyle.Fill;
            (newUC as Valneno.UserInterface.UCDevice).FuncRefreshDeviceInfo();
            pnlMainCenter.Controls.Add(newUC);
        }

        //显示维护
        private void btnGeneral_Click(object sender, EventArgs e)
        {
            btnClickPrompt(sender);

            pnlMainCenter.Controls.Clear();
            UserControl newUC = _dicUCs[UCGeneral];
            // Unlike the other tabs, nothing is refreshed before this control is shown.
            newUC.Dock = DockStyle.Fill;            
            pnlMainCenter.Controls.Add(newUC);
        }

        //显示操作帮助
        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is built from the program folder. Process.Start opens the file with the
                // program the system associates with it, and any failure, such as a missing file
                // or no associated viewer, ends in the error box.
                string _file = System.Windows.Forms.Application.StartupPath + "\\Config\\Guideline for PIC Safe Gluco Monitor Software.pdf";
                System.Diagnostics.Process.Start(_file);
            }
            catch
            {
                ValnenoMessageBox.ShowError("无法打开帮助文件");
            }
        }

        #endregion

        #region 窗体重绘

        private void MainForm_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pnlAll_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion

        #region 按钮点击出现颜色提示

        /// <summary>
        /// Takes an object so handlers can pass their sender straight through; anything that is not
        /// a Button is ignored and leaves the highlight as it was.
        /// </summary>
        private void btnClickPrompt(object btnObj)
        {
            if (btnObj is Button)
            {
                Button btn = btnObj as Button;

                //清空先选中的按钮并恢复默认背景色
                if (curBtn != null && curBtn.Count > 0)
                {
                    // Only one button is highlighted at a time: the previous one goes back to
                    // transparent. Clicking the same button twice resets it and then highlights it
                    // again.
                    curBtn[0].BackColor = Color.Transparent;
                    curBtn.Clear();
                }

                //将点击的按钮背景色设成橙黄并添加到List中
                btn.BackColor = Color.FromArgb(237, 163, 0);
                curBtn.Add(btn);
            }
        }

#endregion

        #region 对仪器插入启动进行响应

        /// <summary>
        /// The ConnectSync lock is held while Invoke runs DeviceConnectFunc on the UI thread and
        /// waits for it to finish. The raising thread therefore stays blocked through the dialogs
        /// and the whole read, and a connect event from another thread waits on the lock until the
        /// first one is done.
        /// </summary>
        private void Runtimer_DeviceConnectEvent(bool enable)
        {
            if (_runtimer != null)
            {
                lock (_runtimer.ConnectSync)
                {
                    if (this.InvokeRequired)
                    {
                        BoolInfoHandler hander = new BoolInfoHandler(DeviceConnectFunc);
                        this.Invoke(hander, new object[] { enable });
                    }
                    else
                    {
                        DeviceConnectFunc(enable);
                    }
                }
            }
        }

        /// <summary>
        /// force is the event's bool; when true, a read happens even if the autoGetResult setting
        /// is off.
        /// </summary>
        private void DeviceConnectFunc(bool force)
        {
            try
            {
                DevicePatientManager dpManager = DevicePatientManager.GetInstance();

                // An empty id means the meter with this McuID has no patient yet. The user may
                // then create one, which is saved, made current, added to and selected in the
                // list, tied to the meter and, when a doctor is logged in, assigned to that
                // doctor.
                string patientId = dpManager.FuncGetPatientId(_runtimer.McuID);



                if (string.IsNullOrEmpty(patientId))
                {
                    PatientManager manager = PatientManager.GetInstance();

                    if (ValnenoMessageBox.ShowQuestion(SUserInterface.ConnectMeterAddProfile) == DialogResult.Yes)
                    {
                        FrmAddPatient frmC = new FrmAddPatient();

                        if (frmC.ShowDialog() == DialogResult.OK)
                        {
                            Patient patient = frmC.PatientForForm;
                            manager.FuncNewPatient(patient);
                            manager.CurPatient = patient;
                            FuncAddPatient(patient);
                            dpManager.FuncSetPatientId(_runtimer.McuID, patient.Id);

                            if (DoctorManager.GetInstance().CurDoctor != null)
                            {
                                DoctorManager.GetInstance().CurDoctor.FuncDiagnosePatient(patient.Id);
                            }
                        };
                    }
                    else
                    {
                        ValnenoMessageBox.ShowInfo(SUserInterface.ConnectMeterNotAddProfile);
                    }
                }

                // Read again because the branch above may have just set it; if the user declined
                // or cancelled, the id is still empty and no read starts.
                patientId = dpManager.FuncGetPatientId(_runtimer.McuID);

                if (!string.IsNullOrEmpty(patientId))
                {

                    bool autoTransfer = bool.Parse(VarConfig.GetValue("autoGetResult"));

                    if (autoTransfer || force)
                    {
                        frmHourglass = new FrmHourglass();
                        frmHourglass.FuncChangeInfo(SUserInterface.Reading);
                        // The read runs on its own thread so the UI thread can wait in the
                        // hourglass's ShowDialog. doGetResult closes the hourglass through
                        // ClosefrmHourglass when it finishes or fails.
                        getResultThread = new Thread(new ThreadStart(doGetResult));
                        JALMELIO.Business.Utils.Localizations.ThreadLanguageSet set = new JALMELIO.Business.Utils.Localizations.ThreadLanguageSet();
                        // LanguageSet is given the new thread and returns the thread that is then
                        // started.
                        set.LanguageSet(getResultThread).Start();
                        frmHourglass.ShowDialog();
                    }
                }

                // Afterwards the visible tab is refreshed with the new data if it is the device or
                // reports control; other tabs are left as they are.
                if (pnlMainCenter.Controls.Count > 0)
                {
                    UserControl curUC = pnlMainCenter.Controls[0] as UserControl;

                    if (curUC is Valneno.UserInterface.UCDevice)
                    {
                        (curUC as Valneno.UserInterface.UCDevice).FuncRefreshDeviceInfo();
                    }

                    // The readings just merged are shown.
                    if (curUC is Valneno.UserInterface.UCReports)
                    {
                        (curUC as Valneno.UserInterface.UCReports).tbCResults_SelectedIndexChanged(null, null);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure in this flow, including an autoGetResult value that bool.Parse
                // rejects, is logged by message only, and the form carries on.
                Valneno.Log.LogUtil.ShowError(e.Message);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It asks the meter for its results, then waits until data
        /// stops arriving, and only then calls FuncRefreshPatientResult once.
        /// </summary>
        private void doGetResult()
        {
            try
            {
                
                    _runtimer.FuncGetResult();
                    TimeSpan now = new TimeSpan(DateTime.Now.Ticks);

                    // Every 2 seconds the loop compares the last receive time with the time taken
                    // at the previous check and ends when they differ by more than 4 seconds.
                    // Example: if packets stop at 10:00:05 and checks fall on even seconds, the
                    // differences are 1, -1 and -3 s, and the check at 10:00:12 against 10:00:10
                    // gives -5 s, which ends the loop.
                    while (true)
                    {
                        Thread.Sleep(2000);
                        TimeSpan last = new TimeSpan(_runtimer.LastRecv.Ticks);
                        TimeSpan span = last.Subtract(now);
                        if (Math.Abs(span.TotalSeconds) > 4)
                        {
                            break;
                        }
                        now = new TimeSpan(DateTime.Now.Ticks);
                    }
                    _runtimer.FuncRefreshPatientResult();

                    
                
            }
            catch (Exception e)
            {
                // Errors go through ShowInfo, which passes them to the UI thread; the hourglass
                // still closes in finally, so the modal wait in DeviceConnectFunc ends.
                ShowInfo("Error " + e.Message);
            }
            finally
            {
                ClosefrmHourglass();
            }
        }

        /// <summary>
        /// Called from the worker thread. Invoke runs this method again on the UI thread, which is
        /// still pumping messages inside the hourglass's ShowDialog, so the call goes through and
        /// Close ends that modal loop.
        /// </summary>
        private void ClosefrmHourglass()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = new MethodInvoker(ClosefrmHourglass);
                this.Invoke(invoker, null);
                return;
            }

            if (frmHourglass != null && frmHourglass.Visible)
            {
                frmHourglass.Close();
                frmHourglass.Dispose();
                frmHourglass = null;
            }
        }
        #endregion

        /// <summary>
        /// Same pattern as ClosefrmHourglass: a worker-thread caller is blocked until the message
        /// box is dismissed on the UI thread.
        /// </summary>
        private void ShowInfo(string info)
        {
            if (this.InvokeRequired)
            {
                StringInfoHandler hander = new StringInfoHandler(ShowInfo);
                this.Invoke(hander, new object[] { info });
                return;
            }
            else
            {
                ValnenoMessageBox.ShowInfo(info);
            }
        }

        /// <summary>
        /// Public and callable from any thread through Invoke. Selecting the added patient raises
        /// SelectedIndexChanged, which makes it current and refreshes the visible tab.
        /// </summary>
        public void FuncAddPatient(Patient patient)
        {
            if (this.InvokeRequired)
            {
                PatientHandler patientHandler = new PatientHandler(FuncAddPatient);
                this.Invoke(patientHandler, new object[] { patient });
                return;
            }
            try
            {
                this.cmbPatients.Items.Add(patient);
                this.cmbPatients.SelectedItem = patient;
            }
            catch (Exception e)
            {
                ValnenoMessageBox.ShowError("FuncAddPatient Error" + e.Message);
            }
        }

        /// <summary>
        /// 选择患者后 刷新选择项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPatients_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                PatientManager patientManager = PatientManager.GetInstance();

                // The type check also rejects a null item; no selection, or an item that is not a
                // Patient, leaves the current patient unchanged.
                if (this.cmbPatients.SelectedItem != null && this.cmbPatients.SelectedItem is Patient)
                {
                    patientManager.CurPatient = this.cmbPatients.SelectedItem as Patient;

                    // Only Controls[0] is checked, because the tab switches keep exactly one
                    // control in the panel; the doctor and general tabs get no refresh here.
                    if (pnlMainCenter.Controls.Count > 0)
                    {

                        UserControl curUC = pnlMainCenter.Controls[0] as UserControl;

                        if (curUC is Valneno.UserInterface.UCPatient)
                        {
                            (curUC as Valneno.UserInterface.UCPatient).FuncRefreshPatient();
                        }

                        if (curUC is Valneno.UserInterface.UCReports)
                        {
                            // Results are loaded and recalculated before the reports control
                            // redraws, in the same order as in btnReport_Click.
                            patientManager.CurPatient.FuncQueryResult();
                            patientManager.CurPatient.FuncCalcute();
                            (curUC as Valneno.UserInterface.UCReports).tbCResults_SelectedIndexChanged(null, null);
                        }

                        if (curUC is Valneno.UserInterface.UCDevice)
                        {
                            (curUC as Valneno.UserInterface.UCDevice).FuncRefreshDeviceInfo();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }


        /// <summary>
        /// Removes each given patient that the list holds and skips those it does not; items are
        /// matched by the list's equality test for Patient.
        /// </summary>
        public void FuncRemovedPatient(List<Patient> lstRemovedPatient)
        {
            foreach (Patient patient in lstRemovedPatient)
            {
                if (this.cmbPatients.Items.Contains(patient))
                {
                    this.cmbPatients.Items.Remove(patient);
                }
            }
        }
    }
}
