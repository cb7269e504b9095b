using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Configurations_AddDevice : BasePage
{
    public String idDevice = "-1";
    protected void ASPxComboBoxModel_ValueChanged(object sender, EventArgs e)
    {

        // A null value leaves the form untouched: no family ID is assigned and configOptions is
        // not called.
        if (ASPxComboBoxModel.SelectedItem.Value != null)
        {
            // Every selected model starts from this family ID. It stays in effect for the
            // early-return group and for any model ID that no branch below matches.
            idSelectedDevices = "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2";
            //iClock360
            if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6000" || //F10
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6001" ||//iClock360
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6002" ||//F21
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6020" ||//TFT10
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6021" ||//F50id
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6022" ||//F51
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6023" ||//F44
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6024" ||//F52
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6025" ||//F7
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6026" ||//F18
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6066" ||//uFace902
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6026" ||//FP Idclass
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6026")//Face
            {
                // This group leaves through return, so configOptions(true) is skipped and the form
                // keeps its current options. The family ID keeps the value set just above.
                return;
            }
            //ZK X628-B
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6006" ||//X628-U
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6009")//X629-B
            {
                idSelectedDevices = "1425918c-d245-47c5-be23-9cae40e31862";
            }
            //ZK X650
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6028")
            {
                idSelectedDevices = "2c15c7ac-8fbc-4f47-8f47-c18269bfcf03";
            }
            //ZK K40
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6005" || //K40
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6008" ||//MA300
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6029" || //MA300
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6031" || //X628-C
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6035" || //MIDA
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6036" || //X100-C
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6076" ||//K20
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6077" ||//KF1200
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6079" || //SC700
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6080" || //ES600
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6088")//ARC420
            {
                idSelectedDevices = "00df803b-453f-489a-a052-68c4a76d2991";
            }//ZK UA760
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6016" ||//ML100
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6017" ||//ML300
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6030" ||//FR1200
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6033" ||//uFace800
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6034" ||//MB1000                
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6078" || //MB20
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6003" || //UA760
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6089" || //iFace800
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6091")//VF30
            {
                idSelectedDevices = "7d2495a1-fa23-40a0-a1f2-5f387ebd768b";
            }//ZK ID300
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6007" ||// ID300
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6010" ||//ID300P
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6011" ||//ID300P-Net
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6012")//ID300F2
            {
                idSelectedDevices = "57da021f-b2a9-4104-93c2-f4a38d73524b";
            }
            //ZK ID1000
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6013" ||//ID1000
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6014" ||//ID1000P
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6015")//ID1000P Net
            {
                idSelectedDevices = "304014cd-fdd7-4996-ad41-fdcd0e1455f0";
            }
            //ZK uFace100
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6018" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6019")
            {
                idSelectedDevices = "902af75d-f4fc-49b5-a0e1-7ec9a7bb8726";
            }
            //ZK F22
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6000" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6004" || ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6027")
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e49";
            }
            //ZK inBio
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6037" ||  //inBio160
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6038" ||//inBio260
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6039" || //inBio160Pro
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6040")//inBio260Pro
            {
                idSelectedDevices = "f6af72fb-4bc6-4e94-a056-e1c89efebdfd";
            }
            //ZK QB10-C
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6041")
            {
                idSelectedDevices = "4691422f-76b5-423b-a221-bfbc28aa8830";
            }
            //ZK X8-BIO
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6043")
            {
                idSelectedDevices = "0e0d5693-15e4-41fe-8d58-5fce70077ef5";
            }
            //ZK InBio4500
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6047")
            {
                idSelectedDevices = "f34daccb-5441-495d-a9e5-67ad7234d0d5";
            }
            //ZK inBioPro
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6048")
            {
                idSelectedDevices = "c0598826-2bcd-49a3-84e3-e143a55d1c3b";
            }
            //ZK inBio5000
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6045")
            {
                idSelectedDevices = "8ee29a9c-3c15-434b-a35b-41405b338530";
            }
            //ZK iAccess7x
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6056") //iAccess7x
            {
                idSelectedDevices = "8413ca58-45f0-411b-b85b-19c57ab09faf";
            }
            //ZK iAcceess8x
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6052") //iAccess8x
            {
                idSelectedDevices = "ea4d23bd-b9a6-46c1-ad5e-083a0860bb6a";
            }
            //ZK inBio
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6042" ||  //inBio160
               ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6044" ||//inBio260
               ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6046" || //inBio160Pro
               ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6049" || //inBio460(thumb)
               ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6050" ||  //inBio460
               ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6051" || //inBio460(ex)
               ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6053" ||//VISO340(thumb)
               ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6054" || //VISO340(middle)
               ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6055" || //VISO340(ex)
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6057" ||//ProFace400(thumb)
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6058")//ProFace400
            {
                // Several families share the 784a4bb1-4c4b-43e6-8207-e575c8643e prefix and differ
                // only in the last two digits: 46, 48, 49, 50, 52, 53, 54, 55 and 56. Check the
                // full value when adding or editing one.
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e46";
            }
            //ZK ML5032/D3000
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6061" ||  //ML5032/D3000(thumb)
              ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6062" ||  //ML5032/D3000(middle)
              ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6063" ||  //ML5032/D3000(ex)
              ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6064" ||  //ML5032/D3000(only face)
              ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6065")   //ML5032/D3000(other)
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e48";
            }
            //ZK MK990
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6067")
            {
                idSelectedDevices = "ff856601-7068-4aaf-b59e-fefa5654e9d5";
            }
            //ZK MA620
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6068" ||  //MA620(thumb)
               ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6069" ||  //MA620(middle)
               ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6070")    //MA620(other)
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e52";
            }
            //ZK MA920
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6071" ||  //MA920(thumb)
               ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6072")    //MA920(middle)
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e53";
            }
            //ZK YCC100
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
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6081")// ZK MAIN-F1
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e56";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6082" ||//ZK MAIN-I1H
                ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6086")//ZK MAIN-I5F
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e55";
            }
            else if (ASPxComboBoxModel.Value.ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6083")// ZK MAIN-Y1
            {
                idSelectedDevices = "784a4bb1-4c4b-43e6-8207-e575c8643e54";
            }
            // This runs for every matched branch and also when no branch matched. In the no-match
            // case the options are built from the default family ID.
            configOptions(true);

        }
    }
    /// <summary>
    /// The push-protocol checkbox only swaps the port between two fixed defaults. Checked gives
    /// 8084; unchecked gives 4370.
    /// </summary>
    protected void ASPxCheckBoxADMS_CheckedChanged(object sender, EventArgs e)
    {
        if (ASPxCheckBoxADMS.Checked)
        {
            // Each toggle overwrites whatever port the administrator typed. Set a custom port
            // after choosing the protocol, or it is lost.
            ASPxTextBoxPort.Text = "8084";
        }
        else
        {
            // Unticking always restores 4370, even if the port held a different value before the
            // box was ticked.
            ASPxTextBoxPort.Text = "4370";
        }
    }
}
