using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.XtraReports.Web;

using System.Web.Script.Serialization;



public partial class Configurations_AddDevice : BasePage
{

    /// <summary>
    /// Maps the chosen device model to a device family id in idSelectedDevices, then shows that
    /// family's configuration options. The model list supplies model ids as lowercase GUID strings.
    /// </summary>
    protected void ASPxComboBoxModel_ValueChangedWithoutSender()
    {

        // When the selected item carries no value, nothing changes: idSelectedDevices keeps its
        // earlier value and configOptions is not called.
        if (ASPxComboBoxModel.SelectedItem.Value != null)
        {
            // Default family for any model id that matches none of the lists below. It is assigned
            // before the early return, so even a model that needs no setup replaces a family left
            // over from an earlier selection.
            idSelectedDevices = "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2";

            // Models that need no extra setup. Matching is an exact, case-sensitive string
            // comparison on Value.ToString(), so an id in another case or format matches no list
            // and falls through to the default family. A repeated id in the list has no effect.
            if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6000" ||
            ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6001" ||
            ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6002" ||
            ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6020" ||
            ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6021" ||
            ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6022" ||
            ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6023" ||
            ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6024" ||
            ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6025" ||
            ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6026" ||
            ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6066" ||
            ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6026" ||
            ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6026")
            {
                // Leaving here skips configOptions, so the options shown for a previous model are
                // not refreshed for these models.
                return;
            }

            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6006" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6009")
            {
                // The branches run top to bottom and the first match wins. Any id that also
                // appears in an earlier list, including the no-setup list above, never reaches a
                // later branch. When adding a model, put its id in exactly one list so that the
                // family it gets is the one intended.
                idSelectedDevices = "1425918c-d245-47c5-be23-9cae40e31862";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6028")
            {
                idSelectedDevices = "2c15c7ac-8fbc-4f47-8f47-c18269bfcf03";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6005" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6008" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6029" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6031" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6035" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6036" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6076" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6077" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6079" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6080" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6088")
            {
                // One family is shared by many models. To add another model to this family, extend
                // this condition rather than adding a new branch, so that each family id is
                // assigned in one place.
                idSelectedDevices = "00df803b-453f-489a-a052-68c4a76d2991";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6016" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6017" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6030" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6033" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6034" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6078" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6003" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6085" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6089" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6091")
            {
                // Within a condition, the order of ids has no effect; only membership matters.
                idSelectedDevices = "7d2495a1-fa23-40a0-a1f2-5f387ebd768b";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6007" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6010" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6011" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6012")
            {
                idSelectedDevices = "57da021f-b2a9-4104-93c2-f4a38d73524b";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6013" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6014" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6015")
            {
                idSelectedDevices = "304014cd-fdd7-4996-ad41-fdcd0e1455f0";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6018" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6019")
            {
                idSelectedDevices = "902af75d-f4fc-49b5-a0e1-7ec9a7bb8726";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6000" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6004" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6027")
            {
                // This branch can only be reached by 6004 and 6027, because 6000 already returns
                // in the first condition.
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e49";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6037" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6038" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6039" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6040")
            {
                idSelectedDevices = "f6af72fb-4bc6-4e94-a056-e1c89efebdfd";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6041")
            {
                idSelectedDevices = "4691422f-76b5-423b-a221-bfbc28aa8830";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6043")
            {
                idSelectedDevices = "0e0d5693-15e4-41fe-8d58-5fce70077ef5";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6047")
            {
                idSelectedDevices = "f34daccb-5441-495d-a9e5-67ad7234d0d5";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6048")
            {
                idSelectedDevices = "c0598826-2bcd-49a3-84e3-e143a55d1c3b";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6045")
            {
                idSelectedDevices = "8ee29a9c-3c15-434b-a35b-41405b338530";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6056")
            {
                idSelectedDevices = "8413ca58-45f0-411b-b85b-19c57ab09faf";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6052")
            {
                idSelectedDevices = "ea4d23bd-b9a6-46c1-ad5e-083a0860bb6a";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6042" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6044" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6046" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6049" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6050" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6051" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6053" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6054" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6055" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6057" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6058")
            {
                // Several family ids share their first four groups and differ only in the last
                // digits, for example ...3e46, ...3e48 and ...3e52. Copy them exactly, because a
                // one-digit slip selects a different family.
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e46";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6061" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6062" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6063" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6064" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6065")
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e48";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6067")
            {
                // Single-model branches map one model to its own family. The family id here shares
                // its prefix with ...e9d3 further down, but the two are different families.
                idSelectedDevices = "ff856601-7068-4aaf-b59e-fefa5654e9d5";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6068" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6069" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6070")
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e52";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6071" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6072")
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e53";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6073")
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e50";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6074")
            {
                idSelectedDevices = "5d317201-bb42-4227-a37d-781d55cb125f";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6075")
            {
                idSelectedDevices = "ff856601-7068-4aaf-b59e-fefa5654e9d3";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6081")
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e56";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6082" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6086")
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e55";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6083")
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e54";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6084")
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e57";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6087")
            {
                idSelectedDevices = "424325e1-33d0-4f6c-b9fb-830f97f8743a";
            }

            // Reached for every model that did not return early, including models that matched no
            // list and kept the default family from the top. configOptions therefore always
            // receives a non-empty family id at this point.
            configOptions(true);
        }
    }

}
