/*
 * Keeps this add-in's per-user preferences (export folder choices, layer colours, cut-length
 * values, script and STEP paths) as typed properties over the ApplicationSettingsBase store. Each
 * property reads and writes the base class indexer under a string key equal to its own name,
 * casting the stored object back to bool or string. Callers go through the single shared instance
 * from Default, so every part of the add-in sees the same values. Values set here live in memory
 * until the base class Save method writes them to the user's configuration. Until a value has been
 * saved, a read returns the default from that property's DefaultSettingValueAttribute.
 */
namespace SpaceClaim.Api.V22.Examples.Properties {
    
    
    /// <summary>
    /// Sealed settings class whose members are all user-scoped, so each one can be written at run
    /// time and is stored per Windows user rather than per application.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.8.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Built once when the type initializes. Synchronized wraps the instance so that reads and
        /// writes from different threads are serialized against the same store.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Shared entry point for all settings access. Creating another Settings instance would
        /// give a separate in-memory copy whose unsaved changes are not seen through Default.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SousDossierDXF {
            get {
                // The key must match the property name exactly, because the base class looks
                // properties up by that name. The unboxing cast needs the stored value to be a
                // bool, and the default text "True" is converted to one.
                return ((bool)(this["SousDossierDXF"]));
            }
            set {
                // Only changes the in-memory value. Nothing reaches disk until Save is called on
                // Default.
                this["SousDossierDXF"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bleu")]
        public string LayerColorMarquage {
            get {
                // Holds a colour name as plain text, with "Bleu" as the default. Any mapping from
                // this name to a drawing colour is left to the code that reads it.
                return ((string)(this["LayerColorMarquage"]));
            }
            set {
                this["LayerColorMarquage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool folderNomAsmDXF {
            get {
                return ((bool)(this["folderNomAsmDXF"]));
            }
            set {
                this["folderNomAsmDXF"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool fileNomAsmDXF {
            get {
                return ((bool)(this["fileNomAsmDXF"]));
            }
            set {
                this["fileNomAsmDXF"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool notesUnfold {
            get {
                return ((bool)(this["notesUnfold"]));
            }
            set {
                this["notesUnfold"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Matiere {
            get {
                return ((bool)(this["Matiere"]));
            }
            set {
                this["Matiere"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool STEP {
            get {
                return ((bool)(this["STEP"]));
            }
            set {
                this["STEP"] = value;
            }
        }
        
        /// <summary>
        /// In the attribute the default is a C# escaped literal, so "C:\\" in source gives the
        /// three-character value C:\ at run time.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\")]
        public string StepPath {
            get {
                // Returned as stored, with no check that the folder exists or that the path ends
                // in a separator.
                return ((string)(this["StepPath"]));
            }
            set {
                this["StepPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FileNameGravure {
            get {
                return ((bool)(this["FileNameGravure"]));
            }
            set {
                this["FileNameGravure"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("Vert")]
        public string LayerColorCut {
            get {
                // Same text-name storage as LayerColorMarquage, with "Vert" as the default. The
                // two layer colours are independent, and nothing here stops them from being equal.
                return ((string)(this["LayerColorCut"]));
            }
            set {
                this["LayerColorCut"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PoliceMarquage {
            get {
                // Defaults to an empty string, and the setter accepts any string. How an empty
                // value is treated is up to the readers.
                return ((string)(this["PoliceMarquage"]));
            }
            set {
                this["PoliceMarquage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool calque_deplie {
            get {
                return ((bool)(this["calque_deplie"]));
            }
            set {
                this["calque_deplie"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pathScript {
            get {
                // The path is kept as text with no validation. Callers must cope with whatever
                // value the user last saved.
                return ((string)(this["pathScript"]));
            }
            set {
                this["pathScript"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool add_name_assembly {
            get {
                return ((bool)(this["add_name_assembly"]));
            }
            set {
                this["add_name_assembly"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool radioButtonPathFolder {
            // Defaults to true, while radioButtonSaveAs and radioButtonPathSpaceClaim default to
            // false, so exactly one of the three starts selected. Each is stored separately, and
            // this class does not enforce that only one is true after later writes.
            get {
                return ((bool)(this["radioButtonPathFolder"]));
            }
            set {
                this["radioButtonPathFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TextBoxPathFolder {
            get {
                // Stored on its own, apart from radioButtonPathFolder, so this text survives even
                // while another path option is selected.
                return ((string)(this["TextBoxPathFolder"]));
            }
            set {
                this["TextBoxPathFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string textBoxCutBendLength {
            get {
                return ((string)(this["textBoxCutBendLength"]));
            }
            set {
                this["textBoxCutBendLength"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("Longueur")]
        public string comboBoxCutBendLength {
            get {
                // Default is the text "Longueur". The reader compares or displays this string, so
                // changing the default text changes which option is chosen on a fresh profile.
                return ((string)(this["comboBoxCutBendLength"]));
            }
            set {
                this["comboBoxCutBendLength"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool radioButtonSaveAs {
            get {
                // Another independent flag of the path-option trio. Setting it true here does not
                // clear radioButtonPathFolder or radioButtonPathSpaceClaim.
                return ((bool)(this["radioButtonSaveAs"]));
            }
            set {
                this["radioButtonSaveAs"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool radioButtonPathSpaceClaim {
            get {
                return ((bool)(this["radioButtonPathSpaceClaim"]));
            }
            set {
                // Last of the three path flags, defaulting to false. Code that reads the trio must
                // decide what happens when several, or none, are true.
                this["radioButtonPathSpaceClaim"] = value;
            }
        }
    }
}
