/*
 * Fills the visible text of the device configuration page with localized strings. It first applies
 * the language choice, then copies each resource string into a label, button, checkbox or combo
 * box column caption. Nothing is read back from the controls, so calling it again only overwrites
 * the same text properties.
 */
using System.Web.UI;
using DevExpress.Web;

public partial class Configurations_AddDevice : BasePage {
    private void loadLanguageResources() {
        // Runs before every resource lookup below, so whatever language it selects applies to all
        // text set in this method.
        setLanguageFromSelect();
        Label28.Text = time.track.logic.Resources.Localization.Resx.Devices;
        ButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
        // Labels for mandatory fields get a leading asterisk and a trailing colon, so "Name" is
        // shown as "*Name:".
        ASPxLabelName.Text = "*" + time.track.logic.Resources.Localization.Resx.Name + ":";
        ASPxLabelLocation.Text = time.track.logic.Resources.Localization.Resx.Localization + ":";
        ASPxLabelNumber.Text = "*" + time.track.logic.Resources.Localization.Resx.Number + ":";
        ASPxCheckBoxEnable.Text = time.track.logic.Resources.Localization.Resx.ActiveM;
        ASPxCheckBoxTimeDevice.Text = time.track.logic.Resources.Localization.Resx.AssiduityDevice;
        ASPxCheckBoxAccessDevice.Text = time.track.logic.Resources.Localization.Resx.AccessDevice;
        ButtonBack.Text = time.track.logic.Resources.Localization.Resx.Back;
        ASPxLabelDeviceBrand.Text = "*" + time.track.logic.Resources.Localization.Resx.DeviceBrand + ":";
        ASPxLabelDeviceModel.Text = "*" + time.track.logic.Resources.Localization.Resx.DeviceModel + ":";
        ASPxLabelPort.Text = "*" + time.track.logic.Resources.Localization.Resx.Port + ":";
        ASPxLabelSerialNumber.Text = "*" + time.track.logic.Resources.Localization.Resx.SerialNumber + ":";
        // The password, location and checkbox captions carry no asterisk, which marks them as
        // optional fields.
        ASPxLabelCommunicationPassword.Text = time.track.logic.Resources.Localization.Resx.PasswordCommunication + ":";
        ASPxCheckBoxClientMode.Text = time.track.logic.Resources.Localization.Resx.ClientMode;
        ASPxCheckBoxServerMode.Text = time.track.logic.Resources.Localization.Resx.ServerMode;
        ASPxCheckBoxImportFP.Text = time.track.logic.Resources.Localization.Resx.ImportFingerprints;
        ASPxCheckBoxImportFaces.Text = time.track.logic.Resources.Localization.Resx.ImportFaces;
        ASPxCheckBoxDeleteMovimentsAfterImport.Text = time.track.logic.Resources.Localization.Resx.DeleteDeviceMovesAfterEachImport;
        ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Text = time.track.logic.Resources.Localization.Resx.MovementClassificationDefinedInTheDevice;
        ASPxCheckBoxExclusiveTaskDevice.Text = time.track.logic.Resources.Localization.Resx.ExclusiveTaskDevice;
        // Assumes the model combo box already defines at least two columns; the first is captioned
        // as the reference and the second as the name.
        ASPxComboBoxModel.Columns[0].Caption = time.track.logic.Resources.Localization.Resx.Reference;
        ASPxComboBoxModel.Columns[1].Caption = time.track.logic.Resources.Localization.Resx.Name;
    }
}
