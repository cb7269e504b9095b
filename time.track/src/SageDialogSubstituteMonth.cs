using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace time.track
{
    /// <summary>
    /// Asks which month a Sage Pastel export stands for, when the months already exported offer a
    /// substitute: the substitute months first, then the screen's months. ReturnValue is the key of
    /// the month chosen (OK), or null (Cancel).
    /// </summary>
    public class SageDialogSubstituteMonth : XtraForm
    {
        private readonly ComboBoxEdit comboBoxEditMonth = new ComboBoxEdit();

        public object ReturnValue { get; private set; }

        public SageDialogSubstituteMonth(FormMain main, string year, int stopYear, ArrayList months, ArrayList substituteMonths)
        {
            Text = Language.Translate("Mês a exportar") + " (" + (year ?? stopYear.ToString()) + ")";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(320, 130);
            comboBoxEditMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (object month in substituteMonths)
                comboBoxEditMonth.Properties.Items.Add(month);
            foreach (object month in months)
                if (((KeyValuePair<int, string>)month).Key != 13)
                    comboBoxEditMonth.Properties.Items.Add(month);
            comboBoxEditMonth.SelectedIndex = 0;
            comboBoxEditMonth.SetBounds(10, 10, 280, 20);
            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(130, 50, 75, 25);
            ok.Click += (s, e) => ReturnValue = ((KeyValuePair<int, string>)comboBoxEditMonth.SelectedItem).Key;
            SimpleButton cancel = new SimpleButton { Text = Language.Translate("Cancelar"), DialogResult = DialogResult.Cancel };
            cancel.SetBounds(215, 50, 75, 25);
            Controls.Add(comboBoxEditMonth);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
