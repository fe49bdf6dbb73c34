using System.Collections.Generic;
using System.Windows.Forms;

namespace VelveMex
{
    public partial class ConclusionForm : Form
    {
        public CheckBox saveCclCB = new CheckBox();
        public string cclPath = "";
        public string compLogoPath = "";
        public TextBox companyNameTB = new TextBox(), companyAdressTB = new TextBox(), companyTelTB = new TextBox(), companyMailTB = new TextBox(), companySiteTB = new TextBox(), companyLicenceTB = new TextBox();
        public TextBox LPUTB = new TextBox(), equipmentTB = new TextBox(), testSystemTB = new TextBox();
        public TextBox doc1NameTB = new TextBox(), doc1PosTB1 = new TextBox(), doc1PosTB2 = new TextBox(), doc2NameTB = new TextBox(), doc2PosTB1 = new TextBox(), doc2PosTB2 = new TextBox(), doc3NameTB = new TextBox(), doc3PosTB1 = new TextBox(), doc3PosTB2 = new TextBox();
        public TextBox disclaimerTB = new TextBox();
        public DateTimePicker todayDTP = new DateTimePicker();

        public ConclusionForm(SortedDictionary<string, List<string>> patients, List<string> conclusionSave)
        {
        }

        public SortedDictionary<string, List<string>> returnSamplesDict()
        {
            return new SortedDictionary<string, List<string>>();
        }

        public void updateSavedPatients()
        {
        }

        public void loadData(List<string> data)
        {
        }

        public void loadSamples(SortedDictionary<string, List<string>> samples)
        {
        }
    }
}
