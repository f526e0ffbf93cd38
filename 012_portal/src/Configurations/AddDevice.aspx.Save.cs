using AccessLogic.Resources.Localization;
using System;

public partial class Configurations_AddDevice : BasePage
{
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
            return;
        }
        if (ASPxTextBoxIP.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.YouHaveToFillInTheIp, "Warning", "");
            return;
        }
        if (ASPxTextBoxPort.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.YouHaveToFillInThePort, "Warning", "");
            return;
        }
        if (ASPxTextBoxNumber.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.YouHaveToFillInTheNumber, "Warning", "");
            return;
        }
        if (ASPxTextBoxSerialNumber.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.YouHaveToFillInTheSerialNumber, "Warning", "");
            return;
        }
        if (ASPxComboBoxBrand.SelectedItem.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.YouHaveToFillInTheDeviceBrand, "Warning", "");
            return;
        }
        if (ASPxComboBoxModel.SelectedItem.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(Resx.YouHaveToFillInTheDeviceModel, "Warning", "");
            return;
        }
        string name = ASPxTextBoxName.Text;
        string location = ASPxTextBoxLocation.Text;
        bool enable = ASPxCheckBoxEnable.Checked;
        int checkBoxTimeListColumnWidth = 0;
        string ipAddress = ASPxTextBoxIP.Text;
        int port = 0;
        try
        {
            port = Convert.ToInt32(ASPxTextBoxPort.Text);
        }
        catch
        {
            ShowAlertBox(Resx.ThePortHasToBeANumber, "Warning", "");
            return;
        }
        int threadDelay = 0;
        int threadTimeout = 0;
        bool isCamDevice = false;
        int number;
        try
        {
            number = Convert.ToInt32(ASPxTextBoxNumber.Text);
        }
        catch
        {
            ShowAlertBox(Resx.ThePortHasToBeANumber, "Warning", "");
            return;
        }
        bool importFingerPrints = ASPxCheckBoxImportFP.Checked;
        string serialNumber = ASPxTextBoxSerialNumber.Text;
        int commKey = 10;
        string communicationLogin = ASPxTextBoxLogin.Text;
        string communicationPassword = ASPxTextBoxCommunicationPassword.Text;
        bool importFaces = ASPxCheckBoxImportFaces.Checked;
        int anvizMode = Convert.ToInt32(ASPxCheckBoxClientMode.Checked);
        int supremaMode = Convert.ToInt32(ASPxCheckBoxServerMode.Checked);
        bool isTimeDevice = ASPxCheckBoxTimeDevice.Checked;
        bool isAccessDevice = ASPxCheckBoxAccessDevice.Checked;
        bool isAdms = ASPxCheckBoxADMS.Checked;
        string idDevicesTypeMovementType = ASPxComboBoxMovementType.Value.ToString();
        if (ASPxComboBoxMovementType.Value.ToString() == "6140760b-0c4b-46d3-9cf9-4b00e8ffb793" || ASPxComboBoxMovementType.Value.ToString() == "5b50af2f-4ffb-4e5a-bc8c-e1c053c232ef")
        {
            idDevicesTypeMovementType = "6140760b-0c4b-46d3-9cf9-4b00e8ffb793";
        }
        else if (ASPxComboBoxMovementType.Value.ToString() == "9e2bd17b-a423-48be-b412-8d1b898cd3df" || ASPxComboBoxMovementType.Value.ToString() == "f7d54d48-65c3-4f13-8bb9-90cc9e27f57b")
        {
            idDevicesTypeMovementType = "9e2bd17b-a423-48be-b412-8d1b898cd3df";
        }
        else if (ASPxComboBoxMovementType.Value.ToString() == "d4a7affe-5bb3-421f-a164-9165291a737f" || ASPxComboBoxMovementType.Value.ToString() == "0f123128-449c-4c6a-b401-43aa66ba91ae")
        {
            idDevicesTypeMovementType = "d4a7affe-5bb3-421f-a164-9165291a737f";
        }
        if (idDevice == "-1")
        {
            string addDevice = AcTrack.Devs.AddDevices(name, location, enable, checkBoxTimeListColumnWidth, ipAddress, port, threadDelay, threadTimeout, idSelectedDevices, isCamDevice, number, "", 1, 1, true, 1, "86a42c4c-6c88-4048-abb6-3cf5bcec09c9", true, importFingerPrints, false, false, false, 1, 1, 1, serialNumber, commKey.ToString(), communicationPassword, communicationLogin, importFaces, anvizMode, supremaMode, isTimeDevice, isAccessDevice, 0m, false, ASPxCheckBoxDeleteMovimentsAfterImport.Checked, 0, 0, ASPxCheckBoxIsIntegrated.Checked, false, false, 0, ASPxComboBoxIntegrationDevice.Value.ToString(), isAdms, true, 0, Convert.ToInt32(ASPxSpinEditTimezone.Value), idDevicesTypeMovementType, 0, 0, 0, "NULL", "", 0, 0, false, false, 0, "", ASPxComboBoxBrand.Value.ToString(), ASPxComboBoxModel.Value.ToString(), Convert.ToInt32(ASPxSpinEditValueAddInSummerTime.Text), "", "", false, 0, 0, "", 0, "", ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked, ASPxCheckBoxExclusiveTaskDevice.Checked, Convert.ToInt32(ASPxSpinEditSecondsToIgnoreMovementsFromIntegrationDevice.Text), false, 0, 0, 0, true, "", 0, false, false, 0, 0, false);

            if (addDevice != "-1")
            {
                string str = "";
                string str2 = "";
                string str3 = "";
                string str4 = "";
                if (ASPxCheckBoxEnable.Checked)
                {
                    str = str + AcTrack.Rm_GetString("ActiveM", "PT") + " ; ";
                    str2 = str2 + AcTrack.Rm_GetString("ActiveM", "EN") + " ; ";
                    str3 = str3 + AcTrack.Rm_GetString("ActiveM", "FR") + " ; ";
                    str4 = str4 + AcTrack.Rm_GetString("ActiveM", "ES") + " ; ";
                }
                if (ASPxCheckBoxImportFP.Checked)
                {
                    str = str + AcTrack.Rm_GetString("ImportFingerprints", "PT") + " ; ";
                    str2 = str2 + AcTrack.Rm_GetString("ImportFingerprints", "EN") + " ; ";
                    str3 = str3 + AcTrack.Rm_GetString("ImportFingerprints", "FR") + " ; ";
                    str4 = str4 + AcTrack.Rm_GetString("ImportFingerprints", "ES") + " ; ";
                }
                if (ASPxCheckBoxImportFaces.Checked)
                {
                    str = str + AcTrack.Rm_GetString("ImportFaces", "PT") + " ; ";
                    str2 = str2 + AcTrack.Rm_GetString("ImportFaces", "EN") + " ; ";
                    str3 = str3 + AcTrack.Rm_GetString("ImportFaces", "FR") + " ; ";
                    str4 = str4 + AcTrack.Rm_GetString("ImportFaces", "ES") + " ; ";
                }
                if (ASPxCheckBoxClientMode.Checked)
                {
                    str = str + AcTrack.Rm_GetString("ClientMode", "PT") + " ; ";
                    str2 = str2 + AcTrack.Rm_GetString("ClientMode", "EN") + " ; ";
                    str3 = str3 + AcTrack.Rm_GetString("ClientMode", "FR") + " ; ";
                    str4 = str4 + AcTrack.Rm_GetString("ClientMode", "ES") + " ; ";
                }
                if (ASPxCheckBoxServerMode.Checked)
                {
                    str = str + AcTrack.Rm_GetString("ServerMode", "PT") + " ; ";
                    str2 = str2 + AcTrack.Rm_GetString("ServerMode", "EN") + " ; ";
                    str3 = str3 + AcTrack.Rm_GetString("ServerMode", "FR") + " ; ";
                    str4 = str4 + AcTrack.Rm_GetString("ServerMode", "ES") + " ; ";
                }
                if (ASPxCheckBoxTimeDevice.Checked)
                {
                    str = str + AcTrack.Rm_GetString("AssiduityDevice", "PT") + " ; ";
                    str2 = str2 + AcTrack.Rm_GetString("AssiduityDevice", "EN") + " ; ";
                    str3 = str3 + AcTrack.Rm_GetString("AssiduityDevice", "FR") + " ; ";
                    str4 = str4 + AcTrack.Rm_GetString("AssiduityDevice", "ES") + " ; ";
                }
                if (ASPxCheckBoxAccessDevice.Checked)
                {
                    str = str + AcTrack.Rm_GetString("AccessDevice", "PT") + " ; ";
                    str2 = str2 + AcTrack.Rm_GetString("AccessDevice", "EN") + " ; ";
                    str3 = str3 + AcTrack.Rm_GetString("AccessDevice", "FR") + " ; ";
                    str4 = str4 + AcTrack.Rm_GetString("AccessDevice", "ES") + " ; ";
                }
                if (ASPxCheckBoxADMS.Checked)
                {
                    str = str + ASPxCheckBoxADMS.Text + " ; ";
                    str2 = str2 + ASPxCheckBoxADMS.Text + " ; ";
                    str3 = str3 + ASPxCheckBoxADMS.Text + " ; ";
                    str4 = str4 + ASPxCheckBoxADMS.Text + " ; ";
                }
                if (ASPxCheckBoxDeleteMovimentsAfterImport.Checked)
                {
                    str = str + AcTrack.Rm_GetString("DeleteDeviceMovesAfterEachImport", "PT") + " ; ";
                    str2 = str2 + AcTrack.Rm_GetString("DeleteDeviceMovesAfterEachImport", "EN") + " ; ";
                    str3 = str3 + AcTrack.Rm_GetString("DeleteDeviceMovesAfterEachImport", "FR") + " ; ";
                    str4 = str4 + AcTrack.Rm_GetString("DeleteDeviceMovesAfterEachImport", "ES") + " ; ";
                }
                if (ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked)
                {
                    str = str + AcTrack.Rm_GetString("MovementClassificationDefinedInTheDevice", "PT") + " ; ";
                    str2 = str2 + AcTrack.Rm_GetString("MovementClassificationDefinedInTheDevice", "EN") + " ; ";
                    str3 = str3 + AcTrack.Rm_GetString("MovementClassificationDefinedInTheDevice", "FR") + " ; ";
                    str4 = str4 + AcTrack.Rm_GetString("MovementClassificationDefinedInTheDevice", "ES") + " ; ";
                }
                if (ASPxCheckBoxExclusiveTaskDevice.Checked)
                {
                    str = str + AcTrack.Rm_GetString("ExclusiveTaskDevice", "PT") + " ; ";
                    str2 = str2 + AcTrack.Rm_GetString("ExclusiveTaskDevice", "EN") + " ; ";
                    str3 = str3 + AcTrack.Rm_GetString("ExclusiveTaskDevice", "FR") + " ; ";
                    str4 = str4 + AcTrack.Rm_GetString("ExclusiveTaskDevice", "ES") + " ; ";
                }
                string auditData = AcTrack.Rm_GetString("NewDevice", "PT") + " " + name + " ; " + ASPxComboBoxBrand.SelectedItem.Text + " ; " + ASPxComboBoxModel.SelectedItem.Text + " ; " + location + " ; " + ipAddress + " ; " + ASPxTextBoxPort.Text + " ; " + "" + " ; " + ASPxTextBoxNumber.Text + " ; " + ASPxSpinEditTimezone.Text + " ; " + serialNumber + " ; " + ASPxTextBoxLogin.Text + " ; " + "***" + " ; " + str;
                string auditData2 = AcTrack.Rm_GetString("NewDevice", "EN") + " " + name + " ; " + ASPxComboBoxBrand.SelectedItem.Text + " ; " + ASPxComboBoxModel.SelectedItem.Text + " ; " + location + " ; " + ipAddress + " ; " + ASPxTextBoxPort.Text + " ; " + "" + " ; " + ASPxTextBoxNumber.Text + " ; " + ASPxSpinEditTimezone.Text + " ; " + serialNumber + " ; " + ASPxTextBoxLogin.Text + " ; " + "***" + " ; " + str2;
                string auditData3 = AcTrack.Rm_GetString("NewDevice", "FR") + " " + name + " ; " + ASPxComboBoxBrand.SelectedItem.Text + " ; " + ASPxComboBoxModel.SelectedItem.Text + " ; " + location + " ; " + ipAddress + " ; " + ASPxTextBoxPort.Text + " ; " + "" + " ; " + ASPxTextBoxNumber.Text + " ; " + ASPxSpinEditTimezone.Text + " ; " + serialNumber + " ; " + ASPxTextBoxLogin.Text + " ; " + "***" + " ; " + str3;
                string auditData4 = AcTrack.Rm_GetString("NewDevice", "ES") + " " + name + " ; " + ASPxComboBoxBrand.SelectedItem.Text + " ; " + ASPxComboBoxModel.SelectedItem.Text + " ; " + location + " ; " + ipAddress + " ; " + ASPxTextBoxPort.Text + " ; " + "" + " ; " + ASPxTextBoxNumber.Text + " ; " + ASPxSpinEditTimezone.Text + " ; " + serialNumber + " ; " + ASPxTextBoxLogin.Text + " ; " + "***" + " ; " + str4;
                AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b855", auditData + " " + auditData2 + " " + auditData3 + " " + auditData4, AcTrack.Users.IdUser, "Portal");
                AcTrack.Devs.LoadDtAllDevices();
                AcTrack.Devs.BuildDevicesList(false, DataLayer.BraveroUdpCommunication, DataLayer.RealTimeMovs, DataLayer.RealTimePlatesRecognition, "", 0, "", "");
                ShowAlertBox(Resx.DeviceSuccessfullyAdded, "Success", "");
                ASPxTextBoxName.Text = "";
                ASPxTextBoxIP.Text = "";
                ASPxTextBoxPort.Text = "";
                ASPxTextBoxNumber.Text = "";
                ASPxTextBoxSerialNumber.Text = "";
            }
            else
            {
                ShowAlertBox(Resx.ErrorAddingDevice, "Error", "");
            }
        }
        else if (AcTrack.Devs.ChangeDevices(idDevice, name, location, enable, checkBoxTimeListColumnWidth, ipAddress, port, threadDelay, threadTimeout, idSelectedDevices, isCamDevice, number, "", 1, 1, true, 1, "86a42c4c-6c88-4048-abb6-3cf5bcec09c9", true, importFingerPrints, false, false, false, 1, 1, 1, serialNumber, communicationPassword, communicationLogin, importFaces, anvizMode, supremaMode, isTimeDevice, isAccessDevice, 0m, false, ASPxCheckBoxDeleteMovimentsAfterImport.Checked, 0, 0, ASPxCheckBoxIsIntegrated.Checked, false, false, 0, ASPxComboBoxIntegrationDevice.Value.ToString(), isAdms, true, 0, Convert.ToInt32(ASPxSpinEditTimezone.Value), idDevicesTypeMovementType, 0, 0, 0, "NULL", "", 0, 0, false, false, 0, "", ASPxComboBoxModel.Value.ToString(), ASPxComboBoxBrand.Value.ToString(), Convert.ToInt32(ASPxSpinEditValueAddInSummerTime.Text), "", "", false, 0, 0, "", 0, "", ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked, ASPxCheckBoxExclusiveTaskDevice.Checked, Convert.ToInt32(ASPxSpinEditSecondsToIgnoreMovementsFromIntegrationDevice.Text), false, 0, 0, 0, true, "", 0, false, false, 0, 0, false) == 0)
        {
            string lang = "PT";
            string auditData5 = "";
            if (dtDevice.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Name", lang), dtDevice.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
            }
            if (dtDevice.Rows[0]["location"].ToString() != ASPxTextBoxLocation.Text)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Location", lang), dtDevice.Rows[0]["location"].ToString(), ASPxTextBoxLocation.Text);
            }
            if (dtDevice.Rows[0]["number"].ToString() != ASPxTextBoxNumber.Text)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Number", lang), dtDevice.Rows[0]["number"].ToString(), ASPxTextBoxNumber.Text);
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["enable"]) != ASPxCheckBoxEnable.Checked)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ActiveM", lang), dtDevice.Rows[0]["enable"].ToString(), ASPxCheckBoxEnable.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["isTimeDevice"]) != ASPxCheckBoxTimeDevice.Checked)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("AssiduityDevice", lang), dtDevice.Rows[0]["isTimeDevice"].ToString(), ASPxCheckBoxTimeDevice.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["isAccessDevice"]) != ASPxCheckBoxAccessDevice.Checked)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("AccessDevice", lang), dtDevice.Rows[0]["isAccessDevice"].ToString(), ASPxCheckBoxAccessDevice.Checked.ToString());
            }
            if (dtDevice.Rows[0]["idDevicesTypeBrand"].ToString() != ASPxComboBoxBrand.Value.ToString())
            {
                if (ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()) != null)
                {
                    string text = ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()).Text;
                    auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceBrand", lang), text, ASPxComboBoxBrand.SelectedItem.Text);
                }
                else
                {
                    auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceBrand", lang), " ", ASPxComboBoxBrand.SelectedItem.Text);
                }
            }
            if (dtDevice.Rows[0]["idDevicesTypeModel"].ToString() != ASPxComboBoxModel.Value.ToString())
            {
                if (ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()) != null)
                {
                    string text2 = ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()).Text;
                    auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceModel", lang), text2, ASPxComboBoxModel.SelectedItem.Text);
                }
                else
                {
                    auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceModel", lang), " ", ASPxComboBoxModel.SelectedItem.Text);
                }
            }
            if (dtDevice.Rows[0]["ipAddress"].ToString() != ASPxTextBoxIP.Text)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), "IP", dtDevice.Rows[0]["ipAddress"].ToString(), ASPxTextBoxIP.Text);
            }
            if (dtDevice.Rows[0]["port"].ToString() != ASPxTextBoxPort.Text)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Port", lang), dtDevice.Rows[0]["port"].ToString(), ASPxTextBoxPort.Text);
            }
            if (dtDevice.Rows[0]["serialNumber"].ToString() != ASPxTextBoxSerialNumber.Text)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("SerialNumber", lang), dtDevice.Rows[0]["serialNumber"].ToString(), ASPxTextBoxSerialNumber.Text);
            }
            if (dtDevice.Rows[0]["communicationLogin"].ToString() != ASPxTextBoxLogin.Text)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Login", lang), dtDevice.Rows[0]["communicationLogin"].ToString(), ASPxTextBoxLogin.Text);
            }
            if (dtDevice.Rows[0]["communicationPassword"].ToString() != ASPxTextBoxCommunicationPassword.Text)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("PasswordCommunication", lang), "***", "***");
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["isAdms"]) != ASPxCheckBoxADMS.Checked)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), ASPxCheckBoxADMS.Text, dtDevice.Rows[0]["isAdms"].ToString(), ASPxCheckBoxADMS.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["anvizMode"]) != ASPxCheckBoxClientMode.Checked)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ClientMode", lang), dtDevice.Rows[0]["anvizMode"].ToString(), ASPxCheckBoxClientMode.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["supremaMode"]) != ASPxCheckBoxServerMode.Checked)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ServerMode", lang), dtDevice.Rows[0]["supremaMode"].ToString(), ASPxCheckBoxServerMode.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["importFingerPrints"]) != ASPxCheckBoxImportFP.Checked)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ImportFingerprints", lang), dtDevice.Rows[0]["importFingerPrints"].ToString(), ASPxCheckBoxImportFP.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["importFaces"]) != ASPxCheckBoxImportFaces.Checked)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ImportFaces", lang), dtDevice.Rows[0]["importFaces"].ToString(), ASPxCheckBoxImportFaces.Checked.ToString());
            }

            if (Convert.ToBoolean(dtDevice.Rows[0]["deleteMovimentsAfterImport"]) != ASPxCheckBoxDeleteMovimentsAfterImport.Checked)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeleteDeviceMovesAfterEachImport", lang), dtDevice.Rows[0]["deleteMovimentsAfterImport"].ToString(), ASPxCheckBoxDeleteMovimentsAfterImport.Checked.ToString());
            }

            if (Convert.ToBoolean(dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"]) != ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("MovementClassificationDefinedInTheDevice", lang), dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"].ToString(), ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked.ToString());
            }
            if (dtDevice.Rows[0]["deviceTimeZone"].ToString() != ASPxSpinEditTimezone.Text)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), "TimeZone GMT", dtDevice.Rows[0]["deviceTimeZone"].ToString(), ASPxSpinEditTimezone.Text);
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["exclusiveTaskDevice"]) != ASPxCheckBoxExclusiveTaskDevice.Checked)
            {
                auditData5 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ExclusiveTaskDevice", lang), dtDevice.Rows[0]["exclusiveTaskDevice"].ToString(), ASPxCheckBoxExclusiveTaskDevice.Checked.ToString());
            }
            string auditData = AcTrack.Rm_GetString("ChangeDevice", lang) + " " + auditData5;
            string auditData6 = "";
            lang = "EN";
            if (dtDevice.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Name", lang), dtDevice.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
            }
            if (dtDevice.Rows[0]["location"].ToString() != ASPxTextBoxLocation.Text)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Location", lang), dtDevice.Rows[0]["location"].ToString(), ASPxTextBoxLocation.Text);
            }
            if (dtDevice.Rows[0]["number"].ToString() != ASPxTextBoxNumber.Text)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Number", lang), dtDevice.Rows[0]["number"].ToString(), ASPxTextBoxNumber.Text);
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["enable"]) != ASPxCheckBoxEnable.Checked)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ActiveM", lang), dtDevice.Rows[0]["enable"].ToString(), ASPxCheckBoxEnable.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["isTimeDevice"]) != ASPxCheckBoxTimeDevice.Checked)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("AssiduityDevice", lang), dtDevice.Rows[0]["isTimeDevice"].ToString(), ASPxCheckBoxTimeDevice.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["isAccessDevice"]) != ASPxCheckBoxAccessDevice.Checked)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("AccessDevice", lang), dtDevice.Rows[0]["isAccessDevice"].ToString(), ASPxCheckBoxAccessDevice.Checked.ToString());
            }
            if (dtDevice.Rows[0]["idDevicesTypeBrand"].ToString() != ASPxComboBoxBrand.Value.ToString())
            {
                if (ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()) != null)
                {
                    string text = ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()).Text;
                    auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceBrand", lang), text, ASPxComboBoxBrand.SelectedItem.Text);
                }
                else
                {
                    auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceBrand", lang), " ", ASPxComboBoxBrand.SelectedItem.Text);
                }
            }
            if (dtDevice.Rows[0]["idDevicesTypeModel"].ToString() != ASPxComboBoxModel.Value.ToString())
            {
                if (ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()) != null)
                {
                    string text2 = ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()).Text;
                    auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceModel", lang), text2, ASPxComboBoxModel.SelectedItem.Text);
                }
                else
                {
                    auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceModel", lang), " ", ASPxComboBoxModel.SelectedItem.Text);
                }
            }
            if (dtDevice.Rows[0]["ipAddress"].ToString() != ASPxTextBoxIP.Text)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), "IP", dtDevice.Rows[0]["ipAddress"].ToString(), ASPxTextBoxIP.Text);
            }
            if (dtDevice.Rows[0]["port"].ToString() != ASPxTextBoxPort.Text)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Port", lang), dtDevice.Rows[0]["port"].ToString(), ASPxTextBoxPort.Text);
            }
            if (dtDevice.Rows[0]["serialNumber"].ToString() != ASPxTextBoxSerialNumber.Text)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("SerialNumber", lang), dtDevice.Rows[0]["serialNumber"].ToString(), ASPxTextBoxSerialNumber.Text);
            }
            if (dtDevice.Rows[0]["communicationLogin"].ToString() != ASPxTextBoxLogin.Text)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Login", lang), dtDevice.Rows[0]["communicationLogin"].ToString(), ASPxTextBoxLogin.Text);
            }
            if (dtDevice.Rows[0]["communicationPassword"].ToString() != ASPxTextBoxCommunicationPassword.Text)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("PasswordCommunication", lang), "***", "***");
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["isAdms"]) != ASPxCheckBoxADMS.Checked)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), ASPxCheckBoxADMS.Text, dtDevice.Rows[0]["isAdms"].ToString(), ASPxCheckBoxADMS.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["anvizMode"]) != ASPxCheckBoxClientMode.Checked)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ClientMode", lang), dtDevice.Rows[0]["anvizMode"].ToString(), ASPxCheckBoxClientMode.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["supremaMode"]) != ASPxCheckBoxServerMode.Checked)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ServerMode", lang), dtDevice.Rows[0]["supremaMode"].ToString(), ASPxCheckBoxServerMode.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["importFingerPrints"]) != ASPxCheckBoxImportFP.Checked)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ImportFingerprints", lang), dtDevice.Rows[0]["importFingerPrints"].ToString(), ASPxCheckBoxImportFP.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["importFaces"]) != ASPxCheckBoxImportFaces.Checked)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ImportFaces", lang), dtDevice.Rows[0]["importFaces"].ToString(), ASPxCheckBoxImportFaces.Checked.ToString());
            }

            if (Convert.ToBoolean(dtDevice.Rows[0]["deleteMovimentsAfterImport"]) != ASPxCheckBoxDeleteMovimentsAfterImport.Checked)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeleteDeviceMovesAfterEachImport", lang), dtDevice.Rows[0]["deleteMovimentsAfterImport"].ToString(), ASPxCheckBoxDeleteMovimentsAfterImport.Checked.ToString());
            }

            if (Convert.ToBoolean(dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"]) != ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("MovementClassificationDefinedInTheDevice", lang), dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"].ToString(), ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked.ToString());
            }
            if (dtDevice.Rows[0]["deviceTimeZone"].ToString() != ASPxSpinEditTimezone.Text)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), "TimeZone GMT", dtDevice.Rows[0]["deviceTimeZone"].ToString(), ASPxSpinEditTimezone.Text);
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["exclusiveTaskDevice"]) != ASPxCheckBoxExclusiveTaskDevice.Checked)
            {
                auditData6 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ExclusiveTaskDevice", lang), dtDevice.Rows[0]["exclusiveTaskDevice"].ToString(), ASPxCheckBoxExclusiveTaskDevice.Checked.ToString());
            }
            string auditData2 = AcTrack.Rm_GetString("ChangeDevice", lang) + " " + auditData6;
            string auditData7 = "";
            lang = "FR";
            if (dtDevice.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Name", lang), dtDevice.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
            }
            if (dtDevice.Rows[0]["location"].ToString() != ASPxTextBoxLocation.Text)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Location", lang), dtDevice.Rows[0]["location"].ToString(), ASPxTextBoxLocation.Text);
            }
            if (dtDevice.Rows[0]["number"].ToString() != ASPxTextBoxNumber.Text)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Number", lang), dtDevice.Rows[0]["number"].ToString(), ASPxTextBoxNumber.Text);
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["enable"]) != ASPxCheckBoxEnable.Checked)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ActiveM", lang), dtDevice.Rows[0]["enable"].ToString(), ASPxCheckBoxEnable.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["isTimeDevice"]) != ASPxCheckBoxTimeDevice.Checked)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("AssiduityDevice", lang), dtDevice.Rows[0]["isTimeDevice"].ToString(), ASPxCheckBoxTimeDevice.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["isAccessDevice"]) != ASPxCheckBoxAccessDevice.Checked)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("AccessDevice", lang), dtDevice.Rows[0]["isAccessDevice"].ToString(), ASPxCheckBoxAccessDevice.Checked.ToString());
            }
            if (dtDevice.Rows[0]["idDevicesTypeBrand"].ToString() != ASPxComboBoxBrand.Value.ToString())
            {
                if (ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()) != null)
                {
                    string text = ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()).Text;
                    auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceBrand", lang), text, ASPxComboBoxBrand.SelectedItem.Text);
                }
                else
                {
                    auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceBrand", lang), " ", ASPxComboBoxBrand.SelectedItem.Text);
                }
            }
            if (dtDevice.Rows[0]["idDevicesTypeModel"].ToString() != ASPxComboBoxModel.Value.ToString())
            {
                if (ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()) != null)
                {
                    string text2 = ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()).Text;
                    auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceModel", lang), text2, ASPxComboBoxModel.SelectedItem.Text);
                }
                else
                {
                    auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceModel", lang), " ", ASPxComboBoxModel.SelectedItem.Text);
                }
            }
            if (dtDevice.Rows[0]["ipAddress"].ToString() != ASPxTextBoxIP.Text)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), "IP", dtDevice.Rows[0]["ipAddress"].ToString(), ASPxTextBoxIP.Text);
            }
            if (dtDevice.Rows[0]["port"].ToString() != ASPxTextBoxPort.Text)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Port", lang), dtDevice.Rows[0]["port"].ToString(), ASPxTextBoxPort.Text);
            }
            if (dtDevice.Rows[0]["serialNumber"].ToString() != ASPxTextBoxSerialNumber.Text)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("SerialNumber", lang), dtDevice.Rows[0]["serialNumber"].ToString(), ASPxTextBoxSerialNumber.Text);
            }
            if (dtDevice.Rows[0]["communicationLogin"].ToString() != ASPxTextBoxLogin.Text)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Login", lang), dtDevice.Rows[0]["communicationLogin"].ToString(), ASPxTextBoxLogin.Text);
            }
            if (dtDevice.Rows[0]["communicationPassword"].ToString() != ASPxTextBoxCommunicationPassword.Text)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("PasswordCommunication", lang), "***", "***");
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["isAdms"]) != ASPxCheckBoxADMS.Checked)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), ASPxCheckBoxADMS.Text, dtDevice.Rows[0]["isAdms"].ToString(), ASPxCheckBoxADMS.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["anvizMode"]) != ASPxCheckBoxClientMode.Checked)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ClientMode", lang), dtDevice.Rows[0]["anvizMode"].ToString(), ASPxCheckBoxClientMode.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["supremaMode"]) != ASPxCheckBoxServerMode.Checked)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ServerMode", lang), dtDevice.Rows[0]["supremaMode"].ToString(), ASPxCheckBoxServerMode.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["importFingerPrints"]) != ASPxCheckBoxImportFP.Checked)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ImportFingerprints", lang), dtDevice.Rows[0]["importFingerPrints"].ToString(), ASPxCheckBoxImportFP.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["importFaces"]) != ASPxCheckBoxImportFaces.Checked)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ImportFaces", lang), dtDevice.Rows[0]["importFaces"].ToString(), ASPxCheckBoxImportFaces.Checked.ToString());
            }

            if (Convert.ToBoolean(dtDevice.Rows[0]["deleteMovimentsAfterImport"]) != ASPxCheckBoxDeleteMovimentsAfterImport.Checked)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeleteDeviceMovesAfterEachImport", lang), dtDevice.Rows[0]["deleteMovimentsAfterImport"].ToString(), ASPxCheckBoxDeleteMovimentsAfterImport.Checked.ToString());
            }

            if (Convert.ToBoolean(dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"]) != ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("MovementClassificationDefinedInTheDevice", lang), dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"].ToString(), ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked.ToString());
            }
            if (dtDevice.Rows[0]["deviceTimeZone"].ToString() != ASPxSpinEditTimezone.Text)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), "TimeZone GMT", dtDevice.Rows[0]["deviceTimeZone"].ToString(), ASPxSpinEditTimezone.Text);
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["exclusiveTaskDevice"]) != ASPxCheckBoxExclusiveTaskDevice.Checked)
            {
                auditData7 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ExclusiveTaskDevice", lang), dtDevice.Rows[0]["exclusiveTaskDevice"].ToString(), ASPxCheckBoxExclusiveTaskDevice.Checked.ToString());
            }
            string auditData3 = AcTrack.Rm_GetString("ChangeDevice", lang) + " " + auditData7;
            string auditData8 = "";
            lang = "ES";
            if (dtDevice.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Name", lang), dtDevice.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
            }
            if (dtDevice.Rows[0]["location"].ToString() != ASPxTextBoxLocation.Text)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Location", lang), dtDevice.Rows[0]["location"].ToString(), ASPxTextBoxLocation.Text);
            }
            if (dtDevice.Rows[0]["number"].ToString() != ASPxTextBoxNumber.Text)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Number", lang), dtDevice.Rows[0]["number"].ToString(), ASPxTextBoxNumber.Text);
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["enable"]) != ASPxCheckBoxEnable.Checked)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ActiveM", lang), dtDevice.Rows[0]["enable"].ToString(), ASPxCheckBoxEnable.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["isTimeDevice"]) != ASPxCheckBoxTimeDevice.Checked)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("AssiduityDevice", lang), dtDevice.Rows[0]["isTimeDevice"].ToString(), ASPxCheckBoxTimeDevice.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["isAccessDevice"]) != ASPxCheckBoxAccessDevice.Checked)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("AccessDevice", lang), dtDevice.Rows[0]["isAccessDevice"].ToString(), ASPxCheckBoxAccessDevice.Checked.ToString());
            }
            if (dtDevice.Rows[0]["idDevicesTypeBrand"].ToString() != ASPxComboBoxBrand.Value.ToString())
            {
                if (ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()) != null)
                {
                    string text = ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()).Text;
                    auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceBrand", lang), text, ASPxComboBoxBrand.SelectedItem.Text);
                }
                else
                {
                    auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceBrand", lang), " ", ASPxComboBoxBrand.SelectedItem.Text);
                }
            }
            if (dtDevice.Rows[0]["idDevicesTypeModel"].ToString() != ASPxComboBoxModel.Value.ToString())
            {
                if (ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()) != null)
                {
                    string text2 = ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()).Text;
                    auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceModel", lang), text2, ASPxComboBoxModel.SelectedItem.Text);
                }
                else
                {
                    auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeviceModel", lang), " ", ASPxComboBoxModel.SelectedItem.Text);
                }
            }
            if (dtDevice.Rows[0]["ipAddress"].ToString() != ASPxTextBoxIP.Text)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), "IP", dtDevice.Rows[0]["ipAddress"].ToString(), ASPxTextBoxIP.Text);
            }
            if (dtDevice.Rows[0]["port"].ToString() != ASPxTextBoxPort.Text)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Port", lang), dtDevice.Rows[0]["port"].ToString(), ASPxTextBoxPort.Text);
            }
            if (dtDevice.Rows[0]["serialNumber"].ToString() != ASPxTextBoxSerialNumber.Text)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("SerialNumber", lang), dtDevice.Rows[0]["serialNumber"].ToString(), ASPxTextBoxSerialNumber.Text);
            }
            if (dtDevice.Rows[0]["communicationLogin"].ToString() != ASPxTextBoxLogin.Text)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("Login", lang), dtDevice.Rows[0]["communicationLogin"].ToString(), ASPxTextBoxLogin.Text);
            }
            if (dtDevice.Rows[0]["communicationPassword"].ToString() != ASPxTextBoxCommunicationPassword.Text)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("PasswordCommunication", lang), "***", "***");
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["isAdms"]) != ASPxCheckBoxADMS.Checked)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), ASPxCheckBoxADMS.Text, dtDevice.Rows[0]["isAdms"].ToString(), ASPxCheckBoxADMS.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["anvizMode"]) != ASPxCheckBoxClientMode.Checked)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ClientMode", lang), dtDevice.Rows[0]["anvizMode"].ToString(), ASPxCheckBoxClientMode.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["supremaMode"]) != ASPxCheckBoxServerMode.Checked)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ServerMode", lang), dtDevice.Rows[0]["supremaMode"].ToString(), ASPxCheckBoxServerMode.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["importFingerPrints"]) != ASPxCheckBoxImportFP.Checked)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ImportFingerprints", lang), dtDevice.Rows[0]["importFingerPrints"].ToString(), ASPxCheckBoxImportFP.Checked.ToString());
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["importFaces"]) != ASPxCheckBoxImportFaces.Checked)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ImportFaces", lang), dtDevice.Rows[0]["importFaces"].ToString(), ASPxCheckBoxImportFaces.Checked.ToString());
            }

            if (Convert.ToBoolean(dtDevice.Rows[0]["deleteMovimentsAfterImport"]) != ASPxCheckBoxDeleteMovimentsAfterImport.Checked)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("DeleteDeviceMovesAfterEachImport", lang), dtDevice.Rows[0]["deleteMovimentsAfterImport"].ToString(), ASPxCheckBoxDeleteMovimentsAfterImport.Checked.ToString());
            }

            if (Convert.ToBoolean(dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"]) != ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("MovementClassificationDefinedInTheDevice", lang), dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"].ToString(), ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked.ToString());
            }
            if (dtDevice.Rows[0]["deviceTimeZone"].ToString() != ASPxSpinEditTimezone.Text)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), "TimeZone GMT", dtDevice.Rows[0]["deviceTimeZone"].ToString(), ASPxSpinEditTimezone.Text);
            }
            if (Convert.ToBoolean(dtDevice.Rows[0]["exclusiveTaskDevice"]) != ASPxCheckBoxExclusiveTaskDevice.Checked)
            {
                auditData8 += string.Format(AcTrack.Rm_GetString("ChangedField", lang), AcTrack.Rm_GetString("ExclusiveTaskDevice", lang), dtDevice.Rows[0]["exclusiveTaskDevice"].ToString(), ASPxCheckBoxExclusiveTaskDevice.Checked.ToString());
            }
            string auditData4 = AcTrack.Rm_GetString("ChangeDevice", lang) + " " + auditData8;
            AcTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b857", auditData + " " + auditData2 + " " + auditData3 + " " + auditData4, AcTrack.Users.IdUser, "Portal");
            AcTrack.Devs.LoadDtAllDevices();
            AcTrack.Devs.BuildDevicesList(false, DataLayer.BraveroUdpCommunication, DataLayer.RealTimeMovs, DataLayer.RealTimePlatesRecognition, "", 0, "", "");
            ShowAlertBox(Resx.SuccessfullyModifiedDevice, "Success", "EditDevice.aspx");
        }
        else
        {
            ShowAlertBox(Resx.ErrorModifiedDevice, "Error", "");
        }
    }
}
