public partial class Configurations_AddDevice : BasePage
{
    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = AccessLogic.Resources.Localization.Resx.Devices;
        ButtonSave.Text = AccessLogic.Resources.Localization.Resx.Save;
        ASPxLabelName.Text = "*" + AccessLogic.Resources.Localization.Resx.Name + ":";
        ASPxLabelLocation.Text = AccessLogic.Resources.Localization.Resx.Localization + ":";
        ASPxLabelNumber.Text = "*" + AccessLogic.Resources.Localization.Resx.Number + ":";
        ASPxCheckBoxEnable.Text = AccessLogic.Resources.Localization.Resx.ActiveM;
        ASPxCheckBoxTimeDevice.Text = AccessLogic.Resources.Localization.Resx.AssiduityDevice;
        ASPxCheckBoxAccessDevice.Text = AccessLogic.Resources.Localization.Resx.AccessDevice;
        ButtonBack.Text = AccessLogic.Resources.Localization.Resx.Back;
        ASPxLabelDeviceBrand.Text = "*" + AccessLogic.Resources.Localization.Resx.DeviceBrand + ":";
        ASPxLabelDeviceModel.Text = "*" + AccessLogic.Resources.Localization.Resx.DeviceModel + ":";
        ASPxLabelPort.Text = "*" + AccessLogic.Resources.Localization.Resx.Port + ":";
        ASPxLabelSerialNumber.Text = "*" + AccessLogic.Resources.Localization.Resx.SerialNumber + ":";
        ASPxLabelCommunicationPassword.Text = AccessLogic.Resources.Localization.Resx.PasswordCommunication + ":";
        ASPxCheckBoxClientMode.Text = AccessLogic.Resources.Localization.Resx.ClientMode;
        ASPxCheckBoxServerMode.Text = AccessLogic.Resources.Localization.Resx.ServerMode;
        ASPxCheckBoxImportFP.Text = AccessLogic.Resources.Localization.Resx.ImportFingerprints;
        ASPxCheckBoxImportFaces.Text = AccessLogic.Resources.Localization.Resx.ImportFaces;
        ASPxCheckBoxDeleteMovimentsAfterImport.Text = AccessLogic.Resources.Localization.Resx.DeleteDeviceMovesAfterEachImport;
        ASPxLabelValueAddInSummerTime.Text = AccessLogic.Resources.Localization.Resx.ValueToAddInDaylightSavingTime;
        ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Text = AccessLogic.Resources.Localization.Resx.MovementClassificationDefinedInTheDevice;
        ASPxCheckBoxExclusiveTaskDevice.Text = AccessLogic.Resources.Localization.Resx.ExclusiveTaskDevice;
        ASPxComboBoxModel.Columns[0].Caption = AccessLogic.Resources.Localization.Resx.Reference;
        ASPxComboBoxModel.Columns[1].Caption = AccessLogic.Resources.Localization.Resx.Name;
    }
}
