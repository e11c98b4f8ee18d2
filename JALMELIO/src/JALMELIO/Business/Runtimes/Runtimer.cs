using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Communications;
using JALMELIO.Business.Patients;
using Valneno.Business.Communications;
using Valneno.Communication.Buses;
using Valneno.Communication.Commands;
using Valneno.Communication.Interfaces;
using Valneno.Communication.Manager;
using Valneno.Log;
using Valneno.Xml;

namespace JALMELIO.Business.Runtimes
{
    /// <summary>
    /// 运行时: watches for the meter (every serial port when AutoPipe, else ManualPipeCOM), reads
    /// its serial number and unit when it answers the greeting and raises DeviceConnectEvent; a
    /// meter that stops answering is disconnected. As the pipes' Receiver it keeps the readings
    /// the meter sends after a history request.
    /// </summary>
    public class Runtimer : IReceiver
    {
        #region 字段
        private static object _sync = new object();
        private static Runtimer _instance = null;

        private object _connectSync = new object();
        private Thread _watcher = null;
        private CommandSyncDealer _commandSyncDealer = new CommandSyncDealer();
        private RecvCommandParser _recvCommandParser = new RecvCommandParser();
        private List<DeviceResult> _lstDeviceResult = new List<DeviceResult>();
        private DateTime _lastRecv = DateTime.MinValue;
        private eConnectStatus _connectStatus = eConnectStatus.DisConnect;
        private string _pipeID = string.Empty;
        private string _mcuID = string.Empty;
        private string _unit;
        private bool _autoPipe;
        private string _manualPipeCOM;
        private bool _autoGetResult;
        #endregion

        /// <summary>
        /// Raised when a meter is found (false) and when the history is asked for by hand (true).
        /// </summary>
        public event BoolInfoHandler DeviceConnectEvent;

        #region 属性
        public string McuID
        {
            get { return _mcuID; }
        }

        /// <summary>
        /// The meter's unit; the display unit until a meter has answered.
        /// </summary>
        public string Unit
        {
            get { return _unit ?? JALMELIO.Business.Utils.UnitManager.GetInstance().ShowUnit; }
        }

        public eConnectStatus ConnectStatus
        {
            get { return _connectStatus; }
        }

        /// <summary>
        /// The port of the connected meter; its instrument is Consts.XTInst + pipeID.
        /// </summary>
        public string pipeID
        {
            get { return _pipeID; }
        }

        public bool AutoPipe
        {
            get { return _autoPipe; }
            set { _autoPipe = value; }
        }

        public string ManualPipeCOM
        {
            get { return _manualPipeCOM; }
            set { _manualPipeCOM = value; }
        }

        public bool AutoGetResult
        {
            get { return _autoGetResult; }
            set { _autoGetResult = value; }
        }

        /// <summary>
        /// When the last frame of the meter's history came.
        /// </summary>
        public DateTime LastRecv
        {
            get { lock (_lstDeviceResult) { return _lastRecv; } }
        }

        /// <summary>
        /// Held while a connection is checked or its event handled, so that one goes at a time.
        /// </summary>
        public object ConnectSync
        {
            get { return _connectSync; }
        }
        #endregion

        private Runtimer()
        {
            _autoPipe = bool.Parse(VarConfig.GetValue("autoPipe"));
            _manualPipeCOM = VarConfig.GetValue("manualPipe");
            _autoGetResult = bool.Parse(VarConfig.GetValue("autoGetResult"));
        }

        public static Runtimer GetInstance()
        {
            lock (_sync)
            {
                if (_instance == null)
                {
                    _instance = new Runtimer();
                }
            }
            return _instance;
        }

        #region 连接
        /// <summary>
        /// Starts watching for the meter (once).
        /// </summary>
        public void FuncCheckConnectEntrance()
        {
            lock (_sync)
            {
                if (_watcher == null)
                {
                    _watcher = new Thread(FuncWatch);
                    _watcher.IsBackground = true;
                    _watcher.Start();
                }
            }
        }

        private void FuncWatch()
        {
            while (true)
            {
                try
                {
                    if (_connectStatus == eConnectStatus.Connect)
                    {
                        FuncCheckConnected();
                    }
                    else
                    {
                        FuncFindMeter();
                    }
                }
                catch (Exception ex)
                {
                    LogUtil.SysLog("Runtimer: " + ex.Message);
                }
                Thread.Sleep(1000);
            }
        }

        private void FuncFindMeter()
        {
            string[] ports = _autoPipe ? CommBus.GetCommArray()
                : (string.IsNullOrEmpty(_manualPipeCOM) ? new string[0] : new string[] { _manualPipeCOM });
            foreach (string port in ports)
            {
                bool found;
                lock (_connectSync)
                {
                    found = FuncConnect(port);
                }
                if (found)
                {
                    BoolInfoHandler handler = DeviceConnectEvent;
                    if (handler != null)
                    {
                        handler(false);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Greets a meter on the port and reads its serial number and unit; a port without one is
        /// closed again.
        /// </summary>
        private bool FuncConnect(string port)
        {
            try
            {
                PortUtil.FuncAddPipes(port);
                string instrumentId = Consts.XTInst + port;
                if (_commandSyncDealer.Cmd_SYNC_W_XCCConnet(instrumentId, new XCCConnet()))
                {
                    X77MCUSN sn = _commandSyncDealer.Cmd_SYNC_R_X77MCUSN(instrumentId);
                    XAAConcUnit unit = _commandSyncDealer.Cmd_SYNC_R_XAAConcUnit(instrumentId);
                    if (sn.received && unit.received)
                    {
                        _pipeID = port;
                        _mcuID = Encoding.ASCII.GetString(sn.RWsn).Trim('\0', ' ');
                        _unit = unit.RWunit == 0x00 ? "mmol/L" : "mg/dL";
                        _connectStatus = eConnectStatus.Connect;
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                // No meter there (the port does not open or does not answer).
            }
            PortManager.GetInstance().ClosePipe(port);
            return false;
        }

        /// <summary>
        /// A meter that no longer answers the greeting, or whose port is no longer the chosen one,
        /// is disconnected.
        /// </summary>
        private void FuncCheckConnected()
        {
            lock (_connectSync)
            {
                bool answered = false;
                if (_autoPipe || _pipeID == _manualPipeCOM)
                {
                    try
                    {
                        answered = _commandSyncDealer.Cmd_SYNC_W_XCCConnet(Consts.XTInst + _pipeID, new XCCConnet());
                    }
                    catch (Exception)
                    {
                    }
                }
                if (!answered)
                {
                    _connectStatus = eConnectStatus.DisConnect;
                    _mcuID = string.Empty;
                    PortManager.GetInstance().ClosePipe(_pipeID);
                }
            }
        }
        #endregion

        #region 历史结果
        /// <summary>
        /// Asks the meter for its history; the readings then arrive through Receive.
        /// </summary>
        public void FuncGetResult()
        {
            lock (_lstDeviceResult)
            {
                _lstDeviceResult.Clear();
                _lastRecv = DateTime.Now;
            }
            if (_commandSyncDealer.Cmd_SYNC_R_X22HistoryValues(Consts.XTInst + _pipeID).received)
            {
                lock (_lstDeviceResult)
                {
                    _lastRecv = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Merges the readings received into the readings of the patient linked to the meter.
        /// </summary>
        public void FuncRefreshPatientResult()
        {
            string patientId = DevicePatientManager.GetInstance().FuncGetPatientId(_mcuID);
            Patient patient = PatientManager.GetInstance().FuncGetPatient(patientId);
            if (patient != null)
            {
                List<DeviceResult> lstDeviceResult;
                lock (_lstDeviceResult)
                {
                    lstDeviceResult = new List<DeviceResult>(_lstDeviceResult);
                }
                patient.FuncQueryResult();
                patient.FuncRefreshResult(lstDeviceResult);
                patient.FuncCalcute();
            }
        }

        /// <summary>
        /// Asks for the history by hand: the connect event, forced.
        /// </summary>
        public void FuncManualGetHistory()
        {
            BoolInfoHandler handler = DeviceConnectEvent;
            if (handler != null)
            {
                // Raised off the calling (window) thread: the handler holds ConnectSync while it
                // waits for the window thread.
                ThreadPool.QueueUserWorkItem(delegate { handler(true); });
            }
        }

        /// <summary>
        /// A reading of the history: YY MM DD hh mm ss, then mg/dL in two bytes.
        /// </summary>
        public void Receive(string pipeId, object data)
        {
            try
            {
                RecvCommand recvCommand = data as RecvCommand;
                X22HistoryValues values = _recvCommandParser.Cmd_RR_X22HistoryValues(recvCommand);
                if (values.received && values.RWvalues.Length == 8)
                {
                    byte[] v = values.RWvalues;
                    DeviceResult deviceResult = new DeviceResult();
                    deviceResult.MeasureDT = new DateTime(2000 + v[0], v[1], v[2], v[3], v[4], v[5]);
                    deviceResult.BloodSugar = (v[6] << 8) | v[7];
                    lock (_lstDeviceResult)
                    {
                        _lstDeviceResult.Add(deviceResult);
                        _lastRecv = DateTime.Now;
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.SysLog("Runtimer.Receive: " + ex.Message);
            }
        }
        #endregion
    }
}
