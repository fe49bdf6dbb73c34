namespace VelveMex.Properties
{
    /// <summary>
    /// User settings: saved dilutions, stored patients (ids and data at the same index), the allele
    /// table's column choice and the folder of the last opened results file.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection SavedSolutions
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["SavedSolutions"]));
            }
            set
            {
                this["SavedSolutions"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection PatientsData
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["PatientsData"]));
            }
            set
            {
                this["PatientsData"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection PatientsIDs
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["PatientsIDs"]));
            }
            set
            {
                this["PatientsIDs"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection resultsTableSettingsKRAS
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["resultsTableSettingsKRAS"]));
            }
            set
            {
                this["resultsTableSettingsKRAS"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CSVLastPath
        {
            get
            {
                return ((string)(this["CSVLastPath"]));
            }
            set
            {
                this["CSVLastPath"] = value;
            }
        }
    }
}
