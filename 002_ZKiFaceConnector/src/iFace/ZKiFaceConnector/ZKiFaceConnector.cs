using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Threading;
using Axzkemkeeper;
using DeviceConnections;
using ElriTec;
using zkemkeeper;

namespace ZKiFaceConnector
{
    public partial class ZKiFaceConnector : DeviceConnection
    {
        bool _isReleasingMoviments = false;
        public CZKEM _axCZKEM1 = new CZKEM();
        /// <summary>
        /// Construtor com todos os parâmetros necessários para classe ZKiFaceConnector
        /// </summary>
        /// <param name="idDevice">idelemto do dispositivo no supervisor</param>
        /// <param name="name">nome do relógio</param>
        /// <param name="location">local onde se encontra o relógio</param>
        /// <param name="password">senha do relógio</param>
        /// <param name="ip">endereço do relógio</param>
        /// <param name="port">porta do relógio</param>
        /// <param name="enable">informa se o dispositivo está ativo</param>
        /// <param name="machineNumber">numero da maquina CPF + NPD</param>
        /// <param name="timeDevice">informa se o dispositivo é de tempo</param>
        /// <param name="accessDevice">informa se o dispositivo é de acesso</param>
        /// <param name="isAdms">informa se os dispositivo é relógio + adms</param>
        /// <param name="serialNumber">numero de série do equipamento</param>
        /// <param name="deleteMovimentsAfterImport">flag para indica que o importador de marcações (singleaux) deve apagar as marcações após importa-la</param>
        /// <param name="isIntegrated">indica se o dispositivo está sendo utilizado internamente, ou se é um singleaux que usa a dll</param>
        /// <param name="needCardConversion">flag para indicar que o cartão que vem do equipamento deve ser convertido para decimal, passando por hexa e revertendo</param>
        /// <param name="needSentTwoCards">flag para indicar se o dispositivo que está conectado precisa ter dois cartões (primeiro e ultimo cadastrado para o usuário)</param>
        /// <param name="numberToAddTwoCards">Número do cartão primeiro cadastrado para o usuário, soman.do com esse número e o dado, colocamos na procedure _rep_criaacesso</param>
        public ZKiFaceConnector(string idDevice, string name, string location, int password, string ip, int port, bool enable, int machineNumber, bool timeDevice, bool accessDevice, bool isAdms, string serialNumber, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards)
            : base(idDevice, name, location, password, ip, port, enable, machineNumber, timeDevice, accessDevice, isAdms, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards)
        {
            _deviceType = DevicesType.iFace;
            _timeTrackDeviceType = TimeTrackDevicesType.ZKTimeBell497;
            _timerBufferInterval = 30000;
            this._kspIdDevRelations = new Hashtable();
        }
        private void axCZKEM1_OnFinger()
        {
            LogMessage("axCZKEM1_OnFinger");
        }

        private void axCZKEM1_OnVerify(int iUserID)
        {
            LogMessage("axCZKEM1_OnVerify, iUserID: " + iUserID);
            if (iUserID == -1)
            {
                DateTime actualDate = DateTime.Now;
                UserNotVerify(this, new DeviceConnNotVerifyEventArgs(this._idDevice, this._name, this._ip, actualDate));
            }
        }

        private void axCZKEM1_OnAttTransactionEx(string sEnrollNumber, int iIsInValid, int iAttState, int iVerifyMethod, int iYear, int iMonth, int iDay, int iHour, int iMinute, int iSecond, int iWorkCode)
        {
            LogMessage("axCZKEM1_OnAttTransactionEx, sEnrollNumber: " + sEnrollNumber);
            int isNumber = -1;
            try
            {
                isNumber = Convert.ToInt32(sEnrollNumber);
            }
            catch
            {
            }

            DateTime registerDate = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);

            UserVerify(this, new DeviceConnVerifyEventArgs(_idDevice, _name, _ip, isNumber, iVerifyMethod, registerDate, iAttState, iWorkCode.ToString(), "-1", -1, -1));
        }

        private void axCZKEM1_OnFingerFeature(int iScore)
        {
            LogMessage("axCZKEM1_OnFingerFeature, iScore: " + iScore);
            FingerOnDevice(this, new FingerEventArgs(this._idDevice, this._name, _ip, iScore));
        }

        private void axCZKEM1_OnEnrollFingerEx(string sEnrollNumber, int iFingerIndex, int iActionResult, int iTemplateLength)
        {
            LogMessage("axCZKEM1_OnEnrollFingerEx, sEnrollNumber: " + sEnrollNumber);
            string actionResultDescription = string.Empty;
            switch (iActionResult)
            {
                case 0: actionResultDescription = "Impressão digital adicionada com sucesso!"; break;
                case 4: actionResultDescription = "Impressões digitais incoerentes!"; break;
                case 5: actionResultDescription = "Impressão digital repetida!"; break;
                case 6: actionResultDescription = "Operação cancelada no dispositivo."; break;
                default: actionResultDescription = "Impossível identificar resultado -- " + actionResultDescription.ToString(); break;
            }
            base.EnrollFingerDevice(this, new EnrollFingerEventArgs(this._idDevice, this._name, this._ip, Convert.ToInt32(sEnrollNumber), iFingerIndex, iTemplateLength, actionResultDescription.ToString(), DateTime.Now, iActionResult, string.Empty));
        }

        private void axCZKEM1_OnDeleteTemplate(int iEnrollNumber, int iFingerIndex)
        {
            LogMessage("axCZKEM1_OnDeleteTemplate, iEnrollNumber: " + iEnrollNumber);
        }

        private void axCZKEM1_OnNewUser(int iEnrollNumber)
        {
            LogMessage("axCZKEM1_OnNewUser, iEnrollNumber: " + iEnrollNumber);
        }

        private void axCZKEM1_OnHIDNum(int iCardNumber)
        {
            LogMessage("axCZKEM1_OnHIDNum, iCardNumber: " + iCardNumber);
            RFIDCardVerify(this, new RFIDCardVerifyEventArgs(this._idDevice, this._name, this._ip, Convert.ToUInt32(iCardNumber)));
        }

        private void axCZKEM1_OnAlarm(int iAlarmType, int iEnrollNumber, int iVerified)
        {
            LogMessage("axCZKEM1_OnAlarm, iEnrollNumber: " + iEnrollNumber);
        }

        private void axCZKEM1_OnDoor(int iEventType)
        {
            LogMessage("axCZKEM1_OnDoor, iEventType: " + iEventType);
        }

        private void axCZKEM1_OnEmptyCard(int iActionResult)
        {
            LogMessage("axCZKEM1_OnEmptyCard, iActionResult: " + iActionResult);
        }

        private void axCZKEM1_OnWriteCard(int iEnrollNumber, int iActionResult, int iLength)
        {
            LogMessage("axCZKEM1_OnWriteCard, iEnrollNumber: " + iEnrollNumber);
        }

        // //CtrlId de demais eventos additicionais do equipamento  
        public void CtrlBioComm_OnAlarm(object sender, _IZKEMEvents_OnAlarmEvent e)
        {
        }

        //retorno do equipamento, quando um funcionario registra acesso no dispositivo
        public void CtrlBioComm_OnAttTransactionEx(object sender, _IZKEMEvents_OnAttTransactionExEvent e)
        {
            if (_isReleasingMoviments)
            {
                return;
            }
            //Dispara o evento de marcação do equipamento junto com o objeto no qual possui informações repassadas pelo dispositivo
            DateTime RegisterDate = new DateTime(e.year, e.month, e.day, e.hour, e.minute, e.second);
            UserVerify(this, new DeviceConnVerifyEventArgs(_idDevice, _name, _ip, Convert.ToInt32(e.enrollNumber), e.verifyMethod, RegisterDate, e.attState, e.workCode.ToString(), "-1", -1, -1));
        }

        public void CtrlBioComm_OnConnected(object sender, EventArgs e)
        {
            ConnectedDevice(sender, _idDevice);
            this._connected = true;
        }

        public void CtrlBioComm_OnDeleteTemplate(object sender, _IZKEMEvents_OnDeleteTemplateEvent e)
        { }

        public void CtrlBioComm_OnDisConnected(object sender, EventArgs e)
        {
            DisconnectedDevice(sender, _idDevice);
            this._connected = false;
        }

        public void CtrlBioComm_OnDoor(object sender, _IZKEMEvents_OnDoorEvent e)
        { }

        public void CtrlBioComm_OnEMData(object sender, _IZKEMEvents_OnEMDataEvent e)
        { }

        public void CtrlBioComm_OnEmptyCard(object sender, _IZKEMEvents_OnEmptyCardEvent e)
        { }

        //Evento do CAPTO e RECONHECIMENTO de digital, é chamado pelo equipamento quando o mesmo colhe uma digital do usuário
        public void CtrlBioComm_OnEnrollFinger(object sender, _IZKEMEvents_OnEnrollFingerEvent e)
        {
            string ActionResultDescription = string.Empty;
            switch (e.actionResult)
            {
                case 0: ActionResultDescription = "Impressão digital adicionada com sucesso!"; break;
                case 4: ActionResultDescription = "Impressões digitais incoerentes!"; break;
                case 5: ActionResultDescription = "Impressão digital repetida!"; break;
                case 6: ActionResultDescription = "Operação cancelada no dispositivo."; break;
                default: ActionResultDescription = "Impossível identificar resultado -- " + ActionResultDescription.ToString(); break;
            }
            base.EnrollFingerDevice(this, new EnrollFingerEventArgs(this._idDevice, this._name, this._ip, e.enrollNumber, e.fingerIndex, e.templateLength, ActionResultDescription.ToString(), DateTime.Now, e.actionResult, String.Empty));
        }

        public void CtrlBioComm_OnFinger(object sender, EventArgs e)
        { }

        public void CtrlBioComm_OnFingerFeature(object sender, _IZKEMEvents_OnFingerFeatureEvent e)
        {
            FingerOnDevice(this, new FingerEventArgs(this._idDevice, this._name, _ip, e.score));
        }

        public void CtrlBioComm_OnHIDNum(object sender, _IZKEMEvents_OnHIDNumEvent e)
        {
            RFIDCardVerify(this, new RFIDCardVerifyEventArgs(this._idDevice, this._name, this._ip, unchecked((uint)e.cardNumber)));
        }

        public void CtrlBioComm_OnKeyPress(object sender, _IZKEMEvents_OnKeyPressEvent e)
        { }

        public void CtrlBioComm_OnNewUser(object sender, _IZKEMEvents_OnNewUserEvent e)
        { }

        public void CtrlBioComm_OnVerify(object sender, _IZKEMEvents_OnVerifyEvent e)
        {
            if (e.userID == -1)
            {
                //retorno  no DelegateMethods com -1 caso o usuário não esteja registrado no dispositivo 
                DateTime actualDate = DateTime.Now;
                UserNotVerify(this, new DeviceConnNotVerifyEventArgs(this._idDevice, this._name, this._ip, actualDate));
            }
        }

        public void CtrlBioComm_OnWriteCard(object sender, _IZKEMEvents_OnWriteCardEvent e)
        { }

        //Adicionado esse CheckConnection para que o equipamento não perca a comunicação. Essa chamada deve ser realizada o mais rápido possível 
        public override bool CheckConnection()
        {
            bool result = false;
            if (_axCZKEM1.ReadRTLog(_machineNumber))
            {
                result = true;
            }
            return result;
        }

        public bool CheckConnect()
        {
            bool result = false;

            if (_axCZKEM1.ReadRTLog(_machineNumber))
            {
                while (_axCZKEM1.GetRTLog(_machineNumber))
                { }
                result = true;
            }
            return result;
        }
        public override bool ConnectEthernet()
        {
            bool result = false;
            int nErrorCode = -1000000;
            try
            {
                if (_password != 0)
                {
                    _axCZKEM1.SetCommPassword(_password);
                }

                result = _axCZKEM1.Connect_Net(_ip, _port);
                if (!result)
                {
                    _axCZKEM1.GetLastError(ref nErrorCode);
                }
                else
                {
                    _connected = true;
                    Connected = true;

                    ReleaseMovimentsOnBuffer();

                    LogMessage("Before RegEvent");
                }
                return result;
            }
            catch (Exception)
            {
                _lastError = LastError.ID_TIME_CLOCK_ETHERNET;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        private void timerRTProcess(object state)
        {
            if (_axCZKEM1.ReadRTLog(1))
            {
                while (_axCZKEM1.GetRTLog(1))
                { }
            }
        }
        /// <summary>
        /// Metodo que realiza a conexão com o equipamento através da porta USB
        /// </summary>
        /// <returns>True conexão realizada com êxito e False caso ocorra algum erro</returns>
        public override bool ConnectCOM()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Metodo de desconecção com o equipamento
        /// </summary>
        /// <returns>True caso feita com êxito e false caso ocorra algum erro</returns>
        public override bool Disconnect()
        {
            try
            {
                _axCZKEM1.Disconnect();
                _connected = false;
                Connected = false;

                LogMessage("Disconnect");

                return true;
            }
            catch (Exception)
            {
                _lastError = LastError.ID_TIME_CLOCK_DISCONNECT;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Metodo que desativa é habilita o dispositivo
        /// </summary>
        /// <param name="enable">True para liberar ou False para desativar</param>
        /// <returns>True caso tenha sucesso e false caso ocorra algum erro</returns>
        public override bool EnableDevice(bool enable)
        {
            try
            {
                return _axCZKEM1.EnableDevice(_machineNumber, enable);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_ENABLE_DEVICE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Reinicia o equipamento
        /// </summary>
        /// <returns>True caso feito com êxito e false caso ocorra algum erro</returns>
        public override bool Restart()
        {
            try
            {
                return _axCZKEM1.RestartDevice(_machineNumber);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_RESTART;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Limpa os administradores do equipamento
        /// </summary>
        /// <returns>True caso feita com êxito e false caso ocorra algum erro</returns>
        public override bool ClearAdministrators()
        {
            try
            {
                return _axCZKEM1.ClearAdministrators(_machineNumber);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_CLEAR_ADM;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Limpa o Log do equipamento
        /// </summary>
        /// <returns>True caso feita com êxito e false caso ocorra algum erro</returns>
        public override bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            try
            {
                if (byPeriod)
                    return _axCZKEM1.DeleteAttlogBetweenTheDate(_machineNumber, startDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), endDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                return _axCZKEM1.ClearGLog(_machineNumber);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_CLEAR_LOG;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Limpa todos os dados do equipamento
        /// </summary>
        /// <returns>True caso feita com êxito e false caso ocorra algum erro</returns>
        public override bool ClearAllData()
        {
            try
            {
                return _axCZKEM1.ClearKeeperData(_machineNumber);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_CLEAR_ALL_DATA;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Seta a data e hora atual do servidor no equipamento, caso encontre algum problema retorna false
        /// </summary>
        /// <returns>True caso faça com sucesso e false caso algum erro ocorra</returns>
        public override bool SetDeviceTime(int timeZoneGMT)
        {
            try
            {
                if (timeZoneGMT <= 12 && timeZoneGMT >= -12)
                {
                    TimeZoneInfo timeZoneInfoGMT = TimeZoneInfo.Local;
                    TimeSpan timeSpanGMT = timeZoneInfoGMT.BaseUtcOffset;
                    DateTime myDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    myDateTime = myDateTime.AddHours(timeZoneGMT - timeSpanGMT.Hours);
                    return _axCZKEM1.SetDeviceTime2(_machineNumber, myDateTime.Year, myDateTime.Month, myDateTime.Day, myDateTime.Hour, myDateTime.Minute, myDateTime.Second);
                }
                return _axCZKEM1.SetDeviceTime(_machineNumber);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_SET_TIME;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Cancela a opeção que for feita no equipamento
        /// </summary>
        /// <returns>True para feita com êxito e false caso algum erro ocorra</returns>
        public override bool CancelOperation()
        {
            try
            {
                return _axCZKEM1.CancelOperation();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_CANCEL_OP;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Método para entrar em modo de identificação, parecido com cancel operation quando está fazendo identificação de digitais
        /// </summary>
        /// <returns></returns>
        public override bool StartIdentifyMode()
        {
            try
            {
                    return _axCZKEM1.StartIdentify();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_IDENTIFY;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Faz o cadastro de digital do usuário selecionado
        /// </summary>
        /// <param name="userId">id do usuário que será cadastrado a digital</param>
        /// <param name="fingerID">Índice do dedo que será coletado para este usuário 0-9</param>
        /// <returns>True caso coleta e tenha sido armazenada na memória com sucesso e false caso ocorra algum erro</returns>
        public override bool StartEnroll(int userId, int fingerID)
        {
            try
            {
                return _axCZKEM1.StartEnrollEx(userId.ToString(), fingerID, 0);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_START_ENROLL;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Seta da Digital mandando as seguintes informações: TemplateBuffer(array de dados relativo as digitais), Matriculo(Matriculo do Usuário) e MachineNumber(número da maquina, ou CPF + NPD) 
        /// </summary>
        /// <param name="dwEnrollNumber"></param>
        /// <param name="dwBackupNumber"></param>
        /// <param name="dwMachinePrivilege"></param>
        /// <param name="dwEnrollData"></param>
        /// <param name="dwPassword"></param>
        /// <returns>True caso feito com êxito e false caso ocorra algum erro</returns>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword)
        {
            return PerformSetEnrollData(dwEnrollNumber, dwBackupNumber, dwMachinePrivilege, dwEnrollData, dwPassword, new byte[] { });
        }

        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes)
        {
            return PerformSetEnrollData(dwEnrollNumber, dwBackupNumber, dwMachinePrivilege, dwEnrollData, dwPassword, templateBytes);
        }

        public override bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length)
        {
            //workaround because iFace only accepts 50
            faceIndex = 50;
            return _axCZKEM1.SetUserFaceStr(machineNumber, dwEnrollNumber.ToString(), faceIndex, strFaceData, length);
        }

        /// <summary>
        /// Seta informações do usuário no equipamento e caso ocorre algum erro retorna false para indicar problemas
        /// </summary>
        /// <param name="dwEnrollNumber">matrícula do funcionario</param>
        /// <param name="name">nome do funcionario</param>
        /// <param name="password">senha do funcionario caso haja</param>
        /// <param name="privilege">privilégio do funcionar(0 ou 3)</param>
        /// <param name="enabled">habilitado ou não para registrar no equipamento</param>
        /// <param name="RFIDCardnumber">tag do funcionario</param>
        /// <param name="startTime">método implementado mas não utilizado para setar intervalo de tempo que o funcionario pode registrar o ponto</param>
        /// <param name="endTime">idem</param>
        /// <returns>True caso feito com êxito e false caso ocorra algum erro</returns>
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, string startTime, string endTime)
        {
            return PerformSetUserInfo(dwEnrollNumber, name, password, privilege, enabled, RFIDCardnumber, true);
        }

        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime)
        {
            return PerformSetUserInfo(dwEnrollNumber, name, password, privilege, enabled, RFIDCardnumber, hasAccess);
        }

        /// <summary>
        /// Retorna as informações de um usuário de um determinado equipamento
        /// </summary>
        /// <param name="dwEnrollNumber">matrícula do funcionario</param>
        /// <returns>DataTable com informações do usuarios, digitais, tag, etc.</returns>
        public override DataTable GetUserInfo(int dwEnrollNumber)
        {
            try
            {
                DataTable dataPersons = GenerateUserInformationTable();

                int idwErrorCode = -1;

                string pwd = string.Empty;
                string name = string.Empty;
                int privilege = -1;
                bool isEnabled = false;
                string tagPerson = string.Empty;

                if (_axCZKEM1.GetUserInfo(_machineNumber, dwEnrollNumber, ref name, ref pwd, ref privilege, ref isEnabled))
                {
                    DataTable temp = GenerateFingerTable();
                    string tmpBuffer = string.Empty;
                    int tmpLength = -1;
                    for (int index = 0; index < 9; index++)
                    {
                        if (_axCZKEM1.GetUserTmpStr(_machineNumber, dwEnrollNumber, index, ref tmpBuffer, ref tmpLength))
                        {
                            temp.Rows.Add(index, tmpBuffer, tmpLength);
                        }
                    }

                    _axCZKEM1.EnableDevice(_machineNumber, false);
                    _axCZKEM1.GetStrCardNumber(out tagPerson);
                    _axCZKEM1.EnableDevice(_machineNumber, true);

                    //faces
                    DataTable dtFaces = GenerateFacesTable();
                    string strFaceData = string.Empty;
                    int faceLength = -1;
                    int faceIndex = 50;
                    if (_axCZKEM1.GetUserFaceStr(base.MachineNumber, dwEnrollNumber.ToString(), faceIndex, ref strFaceData, ref faceLength))
                    {
                        dtFaces.Rows.Add(faceIndex, strFaceData, faceLength, new byte[] { });
                    }

                    string cpfPerson = "";
                    getZKUserInfoCPF(dwEnrollNumber, out cpfPerson);

                    dataPersons.Rows.Add(dwEnrollNumber.ToString(), name, pwd, privilege, isEnabled, tagPerson, temp, true, 0, dtFaces, new DataTable(), cpfPerson);
                }
                return dataPersons;
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_GET_USER_INFO;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, System.DateTime.Now, _lastErrorString));
                return null;
            }
        }
        /// <summary>
        /// Retorna as informações pertinentes a todos os usuários cadastrados no relógio como nome, senha, privilegio, digitais, tags e etc.
        /// </summary>
        /// <returns>DataTable com todas as informações do relogio</returns>
        public override DataTable GetAllUserInfo()
        {
            return BuildAllUserInfoTable(true, true);
        }

        public override DataTable GetAllUserInfo(bool getFingerPrints, bool getFaces, bool getPalm)
        {
            return BuildAllUserInfoTable(getFingerPrints, getFaces);
        }

        /// <summary>
        /// Retorna informações especificas do equipamento de acordo  com o seu relogio (iClock ou DatabaseControl)
        /// </summary>
        /// <param name="iInfo"> DatabaseControl - Butão return 2 	1	1: Pressed, 0: Not Pressed/Reset or a New Read
        //LockControl - Door Sensor Status return 1	1	1: Open, 0 : Closed
        //  <returns> Valor do recurso disponível </returns>
        public override int GetDeviceInfo(int dwInfo)
        {
            try
            {
                int value = -1;
                _axCZKEM1.GetDeviceInfo(_machineNumber, dwInfo, ref value);
                return value;
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_DEVICE_INFO;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return -1;
            }
        }
        /// <summary>
        /// Retorna a firmware versão do aparelho
        /// </summary>
        /// <returns>Versão da firmware</returns>
        public override string FirmwareVersion()
        {
            try
            {
                string firmwareVersion = string.Empty;
                _axCZKEM1.GetFirmwareVersion(_machineNumber, ref firmwareVersion);
                return firmwareVersion;
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_FIRMWARE_VERSION;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return string.Empty;
            }
        }
        /// <summary>
        /// Recupera o código da máquina do equipamento
        /// </summary>
        /// <returns>Código da máquina</returns>
        public override string ProductCode()
        {
            try
            {
                string productCode = string.Empty;
                _axCZKEM1.GetProductCode(_machineNumber, out productCode);
                return productCode;
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_PRODUCT_CODE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return string.Empty;
            }
        }
        /// <summary>
        /// Emite um aviso sonoro a partir do equipamento que foi informado
        /// </summary>
        /// <param name="delayMS">delay de execução, normalmente 5</param>
        /// <returns>True caso faça com sucesso e false caso ocorra algum erro</returns>
        public override bool Beep(int delayMS)
        {
            try
            {
                return _axCZKEM1.Beep(delayMS);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_BEEP;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Reproduz som a partir do equipamento que for solicitado indexed = 0 -> 51, lembrando que isso ocupa o aúdio e pode haver perda de marcação
        /// </summary>
        /// <param name="indexed">index do som em questão</param>
        /// <returns>True caso retorno com sucesso e false caso ocorra algum erro</returns>
        public override bool PlaySound(int index)
        {
            try
            {
                return _axCZKEM1.PlayVoiceByIndex(index);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_PLAY_SOUND;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Limpa o lcd de aviso do equipamento caso o mesmo tenha
        /// </summary>
        /// <returns>True caso seja feito com sucesso e false caso ocorra algum erro</returns>
        public override bool ClearLCD()
        {
            try
            {
                return _axCZKEM1.ClearLCD();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_CLEAR_LCD;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Escreve mensagem no LCD caso haja em determinada coluna e linha 
        /// </summary>
        /// <param name="text">Texto que deseja colocar no LCD</param>
        /// <returns>True caso feito com sucesso e false caso ocorra algum erro</returns>
        public override bool WriteToLCD(int row, int col, string text)
        {
            try
            {
                return _axCZKEM1.WriteLCD(row, col, text);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_WRITE_TO_LCD;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        // Método utilizado para recuperar algum relacano de sistema do aparelho (Usuários cadastrados, senhas, workcodes, marcações gravadas e etc)
        public override int GetDeviceStatus(int dwInfo)
        {
            int value = -1;
            try
            {
                _axCZKEM1.GetDeviceStatus(_machineNumber, dwInfo, ref value);
                return value;
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_GET_DEVICE_STATUS;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return value;
            }
        }
        /// <summary>
        /// Recupera o Log geral do aparelho e retorna um DataTable de acordo com o solicitado no par_id_filter
        /// 0 - Traz todas as marcações
        /// 1 - Traz apenas as marcações novas
        /// </summary>
        /// <returns>DataTable com as marcações de acordo com filtro acima</returns>
        public override DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            try
            {
                int idwErrorCode = -1;
                DataTable dataLogs = GenerateGeneralLogTable();

                _axCZKEM1.EnableDevice(_machineNumber, false);

                _axCZKEM1.ReadAllGLogData(_machineNumber);

                bool result = _axCZKEM1.ReadGeneralLogData(_machineNumber);
                if (!result)
                {
                    _axCZKEM1.EnableDevice(_machineNumber, true);
                    Disconnect();
                    Thread.Sleep(2000);
                    ConnectEthernet();
                    Thread.Sleep(2000);
                    _axCZKEM1.EnableDevice(_machineNumber, false);
                    _axCZKEM1.ReadAllGLogData(_machineNumber);
                    result = _axCZKEM1.ReadGeneralLogData(_machineNumber);
                }

                if (result)
                {
                    LogMessage("GetGeneralLogData iFace: ReadGeneralLogData success ");
                    string enrollNumber = "";
                    int verifyMode = -1;
                    int attState = -1;
                    int IsInvalid = -1;
                    int year = -1;
                    int month = -1;
                    int day = -1;
                    int hour = -1;
                    int minute = -1;
                    int second = -1;
                    int workCode = -1;
                    int reserve = -1;

                    while (_axCZKEM1.SSR_GetGeneralLogData(_machineNumber, out enrollNumber, out verifyMode,
                          out attState, out year, out month, out day, out hour, out minute, out second, ref workCode))
                    {
                        DateTime workcodeDate = DateTime.MinValue;
                        try
                        {
                            workcodeDate = new DateTime(year, month, day, hour, minute, second);
                        }
                        catch (Exception)
                        {
                        }

                        dataLogs.Rows.Add(enrollNumber, verifyMode, attState, workCode, workcodeDate, "-1", -1);
                    }
                }
                else
                {
                    _axCZKEM1.GetLastError(ref idwErrorCode);
                    if (idwErrorCode != 0)
                    {
                        LogMessage("Reading data from terminal failed,ErrorCode: " + idwErrorCode.ToString());
                    }
                    else
                    {
                        LogMessage("No data from terminal returns!");
                    }
                }
                _axCZKEM1.EnableDevice(_machineNumber, true);
                StartRealTimeReads();

                return dataLogs;
            }
            catch (Exception ex)
            {
                _axCZKEM1.EnableDevice(_machineNumber, true);
                LogMessage("BuildAllUserInfoTable iFace: exception: " + ex.Message, ex);
                _lastError = LastError.ID_TIME_CLOCK_GET_GENERAL_LOG_FILTER;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return null;
            }
        }
        /// <summary>
        /// Deleta um usuario biométrico de acordo com o dwEnrollnumber e dwBackupNumber(Número da digital 0-9 e 10-11 de acordo com tipo de leitor)
        /// </summary>
        /// <param name="dwEnrollnumber">Número de matricula do usuario</param>
        /// <param name="dwBackupNumber">Número da digital armazenado</param>
        /// <returns>True caso sucesso e False caso problemas</returns>
        public override bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber)
        {
            try
            {
                if (_axCZKEM1.SSR_DeleteEnrollData(_machineNumber, dwEnrollnumber.ToString(), dwBackupNumber))
                {
                    RefreshData();
                    LogMessage("User deleted with success: " + dwEnrollnumber);
                    return true;
                }
                else
                {
                    int idwErrorCode = -1;
                    _axCZKEM1.GetLastError(ref idwErrorCode);
                    LogMessage("Error delete number: " + dwEnrollnumber + ", error code: " + idwErrorCode);
                    return false;
                }
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_SSR_DELETE_ENROLLDATA;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Recupera os dados da digital de acordo com parametros solicitados abaixo
        /// </summary>
        /// <param name="dwEnrollNumber">Numero de matricula do usuario</param>
        /// <param name="dwEMachineNumber">Numero do equipamento (NPD == CPF)</param>
        /// <param name="dwBackupNumber">Número que armazena a digital</param>
        /// <returns></returns>
        public override DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
        {
            try
            {
                DataTable data = GenerateFingerStrTable();
                int dwValid = -1;
                string sTmpData = string.Empty;
                int lenght = -1;

                _axCZKEM1.GetEnrollDataStr(_machineNumber, dwEnrollNumber, dwEMachineNumber, dwBackupNumber, ref dwValid, ref sTmpData, ref lenght);
                data.Rows.Add(dwValid, sTmpData, lenght);
                return data;
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_GET_ENROLL_DATA;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return null;
            }
        }

        public override bool RefreshData()
        {
            try
            {
                return _axCZKEM1.RefreshData(_machineNumber);
            }
            catch { return false; }
        }
        public override bool ReleaseMovimentsOnBuffer()
        {
            try
            {
                _isReleasingMoviments = true;
                bool ok = CheckConnect();
                _isReleasingMoviments = false;
                return ok;
            }
            catch (Exception)
            {
                _isReleasingMoviments = false;
                _lastError = LastError.ID_TIME_CLOCK_RELEASE_MOVIMENTS;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        public override bool StartRealTimeReads()
        {
            return true;
        }
        public override bool StopRealTimeReads()
        {
            return true;
        }
        /// <summary>
        /// Remove da classe hashtable distribuida nas dll's, o ponteiro de acesso de acordo com a chave solicitada
        /// </summary>
        /// <param name="key">Chave string de busca do objeto deste relógio no momento atual</param>
        /// <returns>True caso obtenha sucesso ao deletar da hashtable e false caso ocorra algum problema</returns>
        public override bool RemoveIDFromHashTable(string key)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }

        public override bool UnlockDoor(int delay, int doorNumber)
        {
            try
            {
                return _axCZKEM1.ACUnlock(_machineNumber, delay);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_ACUNLOCK;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        public override bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds)
        {
            ArrayList tzs = new ArrayList();
            for (int i = 0; i < timeZoneIds.Count; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    tzs.Add((Convert.ToInt32(timeZoneIds[i]) * 3 - 2) + j);
                }
            }
            try
            {
                _axCZKEM1.SetUserTZStr(_machineNumber, enrollNumber, base.GetZKListFormatedString(tzs));
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_SET_USER_TZ;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Habilitar ou não o usuário
        /// </summary>
        /// <param name="enrollNumber">id do usuário</param>
        /// <param name="enable">true ou false para habilitar</param>
        /// <returns>flag identificando a funcionário da erro ou não</returns>
        public override bool EnableUser(int enrollNumber, bool enable)
        {
            try
            {
                return _axCZKEM1.EnableUser(_machineNumber, enrollNumber, _machineNumber, 0, enable);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_SET_USER_TZ;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Seta o grupo do usuário
        /// </summary>
        /// <param name="enrollNumber">id do usuário</param>
        /// <param name="idGroup">id do grupo</param>
        /// <param name="userGroup">grupo selecionado</param>
        /// <returns>flag identificando a funcionário da erro ou não</returns>
        public override bool SetUserGroup(int enrollNumber, string idGroup, int userGroup)
        {
            try
            {
                return _axCZKEM1.SetUserGroup(_machineNumber, enrollNumber, userGroup);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_SET_USER_TZ;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        public override bool SetGroupTZ(int groupId, ArrayList timeZoneIds)
        {
            ArrayList tzs = new ArrayList();
            for (int i = 0; i < timeZoneIds.Count; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    tzs.Add((Convert.ToInt32(timeZoneIds[i]) * 3 - 2) + j);
                }
            }
            try
            {
                int verificationStyle = 0;
                int verificationType = 0;
                int playAudio = 1;
                int syncLCD = 2;
                int isSMS = 3;
                int groupValue = 0;

                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < tzs.Count; i++)
                {
                    switch (i)
                    {
                        case 0: playAudio = Convert.ToInt32(tzs[i]); break;
                        case 1: syncLCD = Convert.ToInt32(tzs[i]); break;
                        case 2: isSMS = Convert.ToInt32(tzs[i]); break;
                    }
                }

                return _axCZKEM1.SSR_SetGroupTZ(_machineNumber, groupId, playAudio, syncLCD, isSMS, verificationStyle, verificationType);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_SET_USER_TZ;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        public override bool SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone)
        {
            int tzIdx = timeZoneNumber * 3 - 2;
            string[] tzInfo = new string[3];
            DayScheduleBlock tzBlocksList = new DayScheduleBlock();
            tzInfo[0] = tzBlocksList.GetTZStringZK(weekTimeZone, 1);
            tzInfo[1] = tzBlocksList.GetTZStringZK(weekTimeZone, 2);
            tzInfo[2] = tzBlocksList.GetTZStringZK(weekTimeZone, 3);

            try
            {
                for (int i = 0; i < tzInfo.Length; i++)
                {
                    _axCZKEM1.SetTZInfo(_machineNumber, tzIdx + i, tzInfo[i]);
                }
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_SET_USER_TZ;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
            return true;
        }
        private bool PerformSetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes)
        {
            bool result = false;
            try
            {
                if (dwEnrollData != null && dwEnrollData.Length > 0)
                {
                    result = _axCZKEM1.SetUserTmpExStr(_machineNumber, dwEnrollNumber.ToString(), dwBackupNumber, 1, dwEnrollData);
                }
                _axCZKEM1.RefreshData(_machineNumber);
                return result;
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_SET_ENROLL_DATA;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        private bool PerformSetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess)
        {
            try
            {
                _axCZKEM1.EnableDevice(_machineNumber, false);

                _axCZKEM1.SetStrCardNumber(RFIDCardnumber);// Before you using function SetUserInfo, set the card number to make sure you can upload it to the terminal success

                bool result;
                LogMessage("PerformSetUserInfo: " + _machineNumber + "; " + dwEnrollNumber.ToString() + "; " + name + "; " + "***" + "; " + privilege + "; " + enabled);

                result = _axCZKEM1.SSR_SetUserInfo(_machineNumber, dwEnrollNumber.ToString(), name, password, privilege, enabled);

                LogMessage("result: " + result);

                _axCZKEM1.EnableDevice(_machineNumber, true);
                return result;
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_SET_USER_INFO;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        private bool ConnectEthernetWithoutRelease()
        {
            bool result = false;
            int nErrorCode = -1000000;
            try
            {
                if (_password != 0)
                {
                    _axCZKEM1.SetCommPassword(_password);
                }

                result = _axCZKEM1.Connect_Net(_ip, _port);
                if (!result)
                {
                    throw new Exception();
                }
                else
                {
                    _connected = true;
                }
                return result;
            }
            catch (Exception)
            {
                _lastError = LastError.ID_TIME_CLOCK_ETHERNET;
                _lastErrorString = GetStringFromLastError();
                return false;
            }
        }
        private DataTable BuildAllUserInfoTable(bool getFingerPrints, bool getFaces)
        {
            DataTable dataPersons;
            try
            {
                dataPersons = GenerateUserInformationTable();
                int idwErrorCode = -1;

                bool result = _axCZKEM1.ReadAllUserID(_machineNumber); //read all the user information to the memory
                if (!result)
                {
                    Disconnect();
                    Thread.Sleep(2000);
                    ConnectEthernet();
                    Thread.Sleep(2000);
                    result = _axCZKEM1.ReadAllUserID(_machineNumber); //read all the user information to the memory
                }

                LogMessage("BuildAllUserInfoTable iFace: getFingerPrints: " + getFingerPrints + ", getFingerPrints: " + getFingerPrints + ", _machineNumber: " + _machineNumber);

                if (result)
                {

                    if (getFingerPrints)
                    {
                        _axCZKEM1.ReadAllTemplate(_machineNumber);//read all the user's templates in the terminal to the memory
                    }
                    _axCZKEM1.GetLastError(ref idwErrorCode);
                    LogMessage("BuildAllUserInfoTable iFace: _errorCode: " + idwErrorCode);

                    while (idwErrorCode == 0)
                    {
                        string dwEnrollNumber = "";
                        string name = string.Empty;
                        string password = string.Empty;
                        int privilege = -1;
                        bool isEnabled = false;
                        string tagPerson = string.Empty;
                        if (_axCZKEM1.SSR_GetAllUserInfo(_machineNumber, out dwEnrollNumber, out name, out password, out privilege, out isEnabled))
                        {

                            //Get the current person Finger Templates
                            //Funcionários com digital
                            DataTable dtTemplates = GenerateFingerTable();

                            if (getFingerPrints)
                            {
                                string sTmpData = string.Empty;
                                int dwTmpLength = -1;
                                int index = 0;
                                while (index <= 9)
                                {
                                    int nFlag = 0;
                                    try
                                    {
                                        if (_axCZKEM1.GetUserTmpExStr(_machineNumber, dwEnrollNumber, index, out nFlag, out sTmpData, out dwTmpLength))
                                        {
                                            dtTemplates.Rows.Add(index, sTmpData, dwTmpLength, new byte[] { });
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    index++;
                                }
                            }


                            //Get the current user Face Templates
                            DataTable dtFaces = GenerateFacesTable();
                            if (getFaces)
                            {
                                string strFaceData = string.Empty;
                                int faceLength = -1;
                                int faceIndex = 50; //iFace has just index 50, cannot change this.

                                if (_axCZKEM1.GetUserFaceStr(MachineNumber, dwEnrollNumber.ToString(), faceIndex, ref strFaceData, ref faceLength))
                                {
                                    LogMessage("GetUserFaceStr, dwEnrollNumber: " + dwEnrollNumber);
                                    dtFaces.Rows.Add(faceIndex, strFaceData, faceLength, new byte[] { });
                                }
                            }

                            _axCZKEM1.GetStrCardNumber(out tagPerson);

                            dataPersons.Rows.Add(dwEnrollNumber, name, password, privilege, isEnabled, tagPerson, dtTemplates, true, 0, dtFaces, new DataTable());
                        }
                        else
                        {
                            _axCZKEM1.GetLastError(ref idwErrorCode);
                            break;
                        }

                    }
                }
                return dataPersons;
            }
            catch (Exception ex)
            {
                LogMessage("BuildAllUserInfoTable iFace: exception: " + ex.Message, ex);
                _lastError = LastError.ID_TIME_CLOCK_GET_ALL_USER_INFO;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return null;
            }
        }
        public override string ReadFingerPrint()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_ETHERNET;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return string.Empty;
            }
        }
        public override DataTable ReadFingerPrintZKUSBv10()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_ETHERNET;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return new DataTable();
            }
        }
        public override bool SwitchRelay(string idDevices, int doorNumber, bool activate)
        {
            try
            {
                return true;
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        public override bool InitSDK()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        public override bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_ACCESS_SET_PERIOD_OF_TIME;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return true;
            }
        }
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, byte[] faceTemplates)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return true;
            }
        }
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, int scheduleGroup, byte[] faceTemplates)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return true;
            }
        }
        public override DataTable GetNewRecords()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return this.GetGeneralLogData(false, DateTime.Now, DateTime.Now);
            }
        }
        //Acess New Methods
        public override bool Restart(string idDevice)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return true;
            }
        }

        public override bool UnlockDoor(string idDevice, int delay, int doorNumber, bool manualClosing)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return true;
            }
        }

        public override bool ReadCard()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }

        public override bool SetTimeZone(string idTimeZone, int Sun1, int Sun2, int Sun3, int Mon1, int Mon2, int Mon3,
                int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3,
                int Thu1, int Thu2, int Thu3, int Fri1, int Fri2, int Fri3,
                int Sat1, int Sat2, int Sat3, int Hol1Time1, int Hol1Time2, int Hol1Time3,
                int Hol2Time1, int Hol2Time2, int Hol2Time3, int Hol3Time1, int Hol3Time2, int Hol3Time3)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return true;
            }
        }

        public override bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return true;
            }
        }

        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes, int versionFingerPrint)
        {
            try
            {
                return PerformSetEnrollData(dwEnrollNumber, dwBackupNumber, dwMachinePrivilege, dwEnrollData, dwPassword, templateBytes);
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_ETHERNET;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }

        public override string getWorkCode(string workCodeId)
        {
            try
            {
                string value = "";
                int idwErrorCode = -1;
                if (_axCZKEM1.SSR_GetWorkCode(Convert.ToInt32(workCodeId), out value))
                {
                    return value;
                }
                else
                {
                    _axCZKEM1.GetLastError(ref idwErrorCode);
                }
            }
            catch (Exception)
            {
                _lastError = LastError.ID_TIME_CLOCK_GET_WORK_CODE;
                _lastErrorString = GetStringFromLastError();
            }
            return "";
        }

        public override string setWorkCode(string workCodeId, string workCodeName)
        {
            try
            {
                int idwErrorCode = -1;
                if (_axCZKEM1.SSR_SetWorkCode(Convert.ToInt32(workCodeId), workCodeName))
                {
                    _axCZKEM1.RefreshData(MachineNumber);
                    return "ok";
                }
                else
                {
                    _axCZKEM1.GetLastError(ref idwErrorCode);
                }
            }
            catch (Exception)
            {
                _lastError = LastError.ID_TIME_CLOCK_SET_WORK_CODE;
                _lastErrorString = GetStringFromLastError();
            }
            return "";
        }

        public override string deleteWorkCode(string workCodeId)
        {
            try
            {
                int idwErrorCode = -1;
                if (workCodeId == "-1")
                {
                    if (_axCZKEM1.SSR_ClearWorkCode())
                    {
                        return "ok";
                    }
                    else
                    {
                        _axCZKEM1.GetLastError(ref idwErrorCode);
                    }
                }
                else
                {
                    if (_axCZKEM1.SSR_DeleteWorkCode(Convert.ToInt32(workCodeId)))
                    {
                        return "ok";
                    }
                    else
                    {
                        _axCZKEM1.GetLastError(ref idwErrorCode);
                    }
                }
            }
            catch (Exception)
            {
                _lastError = LastError.ID_TIME_CLOCK_DELETE_WORK_CODE;
                _lastErrorString = GetStringFromLastError();
            }
            return "";
        }

        public override string ReadTag()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return "";
            }
        }

        public override bool WriteTag(string tagNumber)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }

        public override byte[] StartEnrollWithReturn(int userId, int fingerID)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return null;
            }
        }

        public override string ReadCardWithReturn()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return "";
            }
        }

        public override string ReadSystemInfo()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return "";
            }
        }

        public override string ReadConfig()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return "";
            }
        }

        public override bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, string port)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return true;
            }
        }

        public override bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return true;
            }
        }

        public override bool deleteInbioMultiCard(string index, string group)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return true;
            }
        }

        public override bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
        public override bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult)
        {
            strResult = "";
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ID_TIME_CLOCK_HASH_REMOVE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(this._idDevice, this._name, _ip, System.DateTime.Now, this._lastErrorString));
                return false;
            }
        }
    }
}
