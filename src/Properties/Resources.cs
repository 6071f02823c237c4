namespace SpaceClaim.Api.V22.Examples.Properties {
    using Cryptlex;
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Created lazily on first access to ResourceManager. Null until then.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null by default, which makes every lookup fall back to the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // Lazy creation without a lock: two threads can each build a manager, and the last
            // write wins. Both managers read the same resources, so the result is the same either
            // way.
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the embedded resource's root namespace plus the
                    // file name. Changing the default namespace or the file name makes every
                    // lookup below fail.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SpaceClaim.Api.V22.Examples.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Setting this pins every lookup in this class to one culture, overriding the thread's
            // own culture.
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap activation {
            get {
                // GetObject returns null when the name is missing, and the cast then yields a null
                // Bitmap, not an exception, so callers can receive null.
                object obj = ResourceManager.GetObject("activation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap activation_small {
            get {
                object obj = ResourceManager.GetObject("activation_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activation.
        /// </summary>
        internal static string activationCommandHint {
            get {
                // Returns null when the key is absent in both the chosen culture and the neutral
                // resources.
                return ResourceManager.GetString("activationCommandHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activation.
        /// </summary>
        internal static string activationCommandText {
            get {
                return ResourceManager.GetString("activationCommandText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;?xml version="1.0" encoding="utf-8" ?&gt;
        ///&lt;AddInManifest xmlns="http://schemas.spaceclaim.com/AddInManifest.xsd"&gt;
        ///  &lt;AddInManifestName&gt;Sheet2D_v25r1&lt;/AddInManifestName&gt;
        ///  &lt;Files&gt;
        ///    &lt;File&gt;Sheet2D_v25r1.dll&lt;/File&gt;
        ///    &lt;!-- Include other file references here a la "Files\my.png"--&gt;
        ///  &lt;/Files&gt;
        ///  &lt;Instructions&gt;
        ///    &lt;AddAddIn&gt;Sheet2D_v25r1.Class1&lt;/AddAddIn&gt;
        ///    &lt;!-- Include other instructions here a la AddRibbonTab --&gt;
        ///  &lt;/Instructions&gt;
        ///&lt;/AddInManifest&gt; Recherche : [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string AddInManifestInfo {
            // Holds the add-in manifest XML as a string resource. Its file and class names must
            // match the built assembly for the host to load the add-in.
            get {
                return ResourceManager.GetString("AddInManifestInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap BreakStructureImage {
            get {
                object obj = ResourceManager.GetObject("BreakStructureImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page Couleur.
        /// </summary>
        internal static string CalqueColorText {
            get {
                return ResourceManager.GetString("CalqueColorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attribuer au calque.
        /// </summary>
        internal static string CalqueDecoupeText {
            get {
                return ResourceManager.GetString("CalqueDecoupeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépôt de calque.
        /// </summary>
        internal static string CB_calque_deplieText {
            get {
                return ResourceManager.GetString("CB_calque_deplieText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CircularCorner {
            get {
                object obj = ResourceManager.GetObject("CircularCorner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Diametre.
        /// </summary>
        internal static string CircularCornerDiameterText {
            get {
                return ResourceManager.GetString("CircularCornerDiameterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez une seule arrête.
        /// </summary>
        internal static string CircularCornerHint {
            get {
                return ResourceManager.GetString("CircularCornerHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CircularCornerOptions.
        /// </summary>
        internal static string CircularCornerOptions {
            get {
                return ResourceManager.GetString("CircularCornerOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type coin.
        /// </summary>
        internal static string CircularCornerOptionsText {
            get {
                return ResourceManager.GetString("CircularCornerOptionsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conversion de coins en évidement circulaire.
        /// </summary>
        internal static string CircularCornerStatusText {
            get {
                return ResourceManager.GetString("CircularCornerStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Evidement circulaire.
        /// </summary>
        internal static string CircularCornerText {
            get {
                return ResourceManager.GetString("CircularCornerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez une seule arrête pour définir le diamètre désiré.
        /// </summary>
        internal static string CircularCornerValidateHint {
            get {
                return ResourceManager.GetString("CircularCornerValidateHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valider.
        /// </summary>
        internal static string CircularCornerValidateText {
            get {
                return ResourceManager.GetString("CircularCornerValidateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Classify {
            get {
                object obj = ResourceManager.GetObject("Classify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CloseWindows {
            get {
                object obj = ResourceManager.GetObject("CloseWindows", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap convertirCompPartStructure {
            get {
                object obj = ResourceManager.GetObject("convertirCompPartStructure", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ConvLayer {
            get {
                object obj = ResourceManager.GetObject("ConvLayer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CreateDrawing {
            get {
                object obj = ResourceManager.GetObject("CreateDrawing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CreateLayers {
            get {
                object obj = ResourceManager.GetObject("CreateLayers", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CreateNotes {
            get {
                object obj = ResourceManager.GetObject("CreateNotes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CreateStructureImage {
            get {
                object obj = ResourceManager.GetObject("CreateStructureImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mini-barre d&apos;outils.
        /// </summary>
        internal static string CustomToolMiniToolbar {
            get {
                return ResourceManager.GetString("CustomToolMiniToolbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Options.
        /// </summary>
        internal static string CustomToolOptions {
            get {
                return ResourceManager.GetString("CustomToolOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CutBendExtremity {
            get {
                object obj = ResourceManager.GetObject("CutBendExtremity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner une arrête.
        /// </summary>
        internal static string CutBendExtremityHint {
            get {
                return ResourceManager.GetString("CutBendExtremityHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin de coupe.
        /// </summary>
        internal static string CutBendExtremityText {
            get {
                return ResourceManager.GetString("CutBendExtremityText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CutLayer {
            get {
                object obj = ResourceManager.GetObject("CutLayer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DXFSelection {
            get {
                object obj = ResourceManager.GetObject("DXFSelection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format DXF.
        /// </summary>
        internal static string DxfText {
            get {
                return ResourceManager.GetString("DxfText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DXFUnfold {
            get {
                object obj = ResourceManager.GetObject("DXFUnfold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ExportImage {
            get {
                object obj = ResourceManager.GetObject("ExportImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FillCorner {
            get {
                object obj = ResourceManager.GetObject("FillCorner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez une arrête de 2 faces.
        /// </summary>
        internal static string FillCornerHint {
            get {
                return ResourceManager.GetString("FillCornerHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remplir coins.
        /// </summary>
        internal static string FillCornerText {
            get {
                return ResourceManager.GetString("FillCornerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        internal static string groupBox1Text {
            get {
                return ResourceManager.GetString("groupBox1Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longueur à enlever.
        /// </summary>
        internal static string groupBoxCutExtremityText {
            get {
                return ResourceManager.GetString("groupBoxCutExtremityText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Identify {
            get {
                object obj = ResourceManager.GetObject("Identify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Structure tôlerie.
        /// </summary>
        internal static string InfoTabText {
            get {
                return ResourceManager.GetString("InfoTabText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Option :.
        /// </summary>
        internal static string label2Text {
            get {
                return ResourceManager.GetString("label2Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type .
        /// </summary>
        internal static string labelTypeDimensionCutExtremity {
            get {
                return ResourceManager.GetString("labelTypeDimensionCutExtremity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur .
        /// </summary>
        internal static string labelValue {
            get {
                return ResourceManager.GetString("labelValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Layer {
            get {
                object obj = ResourceManager.GetObject("Layer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LayerSheet {
            get {
                object obj = ResourceManager.GetObject("LayerSheet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calques.
        /// </summary>
        internal static string LayerTabText {
            get {
                return ResourceManager.GetString("LayerTabText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calques.
        /// </summary>
        internal static string LayerText {
            get {
                return ResourceManager.GetString("LayerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LayerTube {
            get {
                object obj = ResourceManager.GetObject("LayerTube", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longueur.
        /// </summary>
        internal static string Length {
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Marquage {
            get {
                object obj = ResourceManager.GetObject("Marquage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gravure.
        /// </summary>
        internal static string MarquageColorText {
            get {
                return ResourceManager.GetString("MarquageColorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MarquageOptions.
        /// </summary>
        internal static string MarquageOptions {
            get {
                return ResourceManager.GetString("MarquageOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille police.
        /// </summary>
        internal static string MarquageOptionsText {
            get {
                return ResourceManager.GetString("MarquageOptionsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attribuer au calque.
        /// </summary>
        internal static string MoveToCutLayerHint {
            get {
                return ResourceManager.GetString("MoveToCutLayerHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attribué en calque découpe.
        /// </summary>
        internal static string MoveToCutLayerText {
            get {
                return ResourceManager.GetString("MoveToCutLayerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attribuer au calque.
        /// </summary>
        internal static string MoveToMarquageLayerHint {
            get {
                return ResourceManager.GetString("MoveToMarquageLayerHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attribué en calque gravure.
        /// </summary>
        internal static string MoveToMarquageLayerText {
            get {
                return ResourceManager.GetString("MoveToMarquageLayerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réaliser la mise à plat en cliquant sur l&apos;icone &quot;Enregistrer au format DXF&quot; ou l&apos;icone &quot;l&apos;onglet :&quot; &quot; Réaliser la mise à plat puis enregistrer les dxfs&quot;.
        /// </summary>
        internal static string MultiDXFHint {
            get {
                return ResourceManager.GetString("MultiDXFHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Options.
        /// </summary>
        internal static string MultiDXFOptions {
            get {
                return ResourceManager.GetString("MultiDXFOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réaliser la mise à plat puis enregistrer les dxfs.
        /// </summary>
        internal static string MultiDXFText {
            get {
                return ResourceManager.GetString("MultiDXFText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap openSTEP1 {
            get {
                object obj = ResourceManager.GetObject("openSTEP1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap part_qty {
            get {
                object obj = ResourceManager.GetObject("part_qty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe.
        /// </summary>
        internal static string PartGroupText {
            get {
                return ResourceManager.GetString("PartGroupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Corps.
        /// </summary>
        internal static string PartText {
            get {
                return ResourceManager.GetString("PartText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PauseImage {
            get {
                object obj = ResourceManager.GetObject("PauseImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PlayImage {
            get {
                object obj = ResourceManager.GetObject("PlayImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur de fond.
        /// </summary>
        internal static string radioButton1Text {
            get {
                return ResourceManager.GetString("radioButton1Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une courbe par épaisseur.
        /// </summary>
        internal static string radioButton2Text {
            get {
                return ResourceManager.GetString("radioButton2Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trois courbes par couleur découpe.
        /// </summary>
        internal static string radioButton3Text {
            get {
                return ResourceManager.GetString("radioButton3Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une courbe.
        /// </summary>
        internal static string radioButton4Text {
            get {
                return ResourceManager.GetString("radioButton4Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code pièce.
        /// </summary>
        internal static string radioButton5Text {
            get {
                return ResourceManager.GetString("radioButton5Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom fichier.
        /// </summary>
        internal static string radioButton6Text {
            get {
                return ResourceManager.GetString("radioButton6Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les deux.
        /// </summary>
        internal static string radioButton7Text {
            get {
                return ResourceManager.GetString("radioButton7Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Epaisseur.
        /// </summary>
        internal static string radioButton8Text {
            get {
                return ResourceManager.GetString("radioButton8Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Echelle.
        /// </summary>
        internal static string Ratio {
            get {
                return ResourceManager.GetString("Ratio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enlever les calques restés vides après déplacement des courbes.
        /// </summary>
        internal static string RemoveEmptyLayerHint {
            get {
                return ResourceManager.GetString("RemoveEmptyLayerHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer calque vide.
        /// </summary>
        internal static string RemoveEmptyLayerText {
            get {
                return ResourceManager.GetString("RemoveEmptyLayerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RemoveLayer {
            get {
                object obj = ResourceManager.GetObject("RemoveLayer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à plat.
        /// </summary>
        internal static string Ribbon {
            get {
                return ResourceManager.GetString("Ribbon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à plat.
        /// </summary>
        internal static string RibbonTabText {
            get {
                return ResourceManager.GetString("RibbonTabText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sheet2D_v25r1.
        /// </summary>
        internal static string SampleAddIn {
            // The add-in's display name. It matches the name used in the manifest string above.
            get {
                return ResourceManager.GetString("SampleAddIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SaveAsDXF {
            get {
                object obj = ResourceManager.GetObject("SaveAsDXF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrer au format DXF.
        /// </summary>
        internal static string SaveAsDXFHint {
            get {
                return ResourceManager.GetString("SaveAsDXFHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrer au format DXF.
        /// </summary>
        internal static string SaveAsDXFText {
            get {
                return ResourceManager.GetString("SaveAsDXFText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistré.
        /// </summary>
        internal static string SaveTabText {
            get {
                return ResourceManager.GetString("SaveTabText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres de gestion des tôles.
        /// </summary>
        internal static string Sheet2D_v25r1OptionsPageHint {
            get {
                return ResourceManager.GetString("Sheet2D_v25r1OptionsPageHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tôlerie.
        /// </summary>
        internal static string Sheet2D_v25r1OptionsPageText {
            get {
                return ResourceManager.GetString("Sheet2D_v25r1OptionsPageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ShowBom {
            get {
                object obj = ResourceManager.GetObject("ShowBom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SuppressColorCurves {
            get {
                object obj = ResourceManager.GetObject("SuppressColorCurves", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer le traçage.
        /// </summary>
        internal static string SuppressColorCurvesHint {
            get {
                return ResourceManager.GetString("SuppressColorCurvesHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enlever les courbes inutiles.
        /// </summary>
        internal static string SuppressColorCurvesText {
            get {
                return ResourceManager.GetString("SuppressColorCurvesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SuppressUnfold {
            get {
                object obj = ResourceManager.GetObject("SuppressUnfold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UnfoldDXF {
            get {
                object obj = ResourceManager.GetObject("UnfoldDXF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UnfoldDXFstructureSelection {
            get {
                object obj = ResourceManager.GetObject("UnfoldDXFstructureSelection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ValidateImage {
            get {
                object obj = ResourceManager.GetObject("ValidateImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
