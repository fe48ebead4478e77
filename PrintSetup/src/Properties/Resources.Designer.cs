namespace PrintSetup.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification="Visual Studio를 통해 클래스 속성 추가 권한")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PrintSetup.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string acceptEula {
            get {
                return ResourceManager.GetString("acceptEula", resourceCulture);
            }
        }
        
        public static string addedPrinter {
            get {
                return ResourceManager.GetString("addedPrinter", resourceCulture);
            }
        }
        
        public static string addingPrinter {
            get {
                return ResourceManager.GetString("addingPrinter", resourceCulture);
            }
        }
        
        public static string addToPool {
            get {
                return ResourceManager.GetString("addToPool", resourceCulture);
            }
        }
        
        public static string buttonBack {
            get {
                return ResourceManager.GetString("buttonBack", resourceCulture);
            }
        }
        
        public static string buttonCancel {
            get {
                return ResourceManager.GetString("buttonCancel", resourceCulture);
            }
        }
        
        public static string buttonExit {
            get {
                return ResourceManager.GetString("buttonExit", resourceCulture);
            }
        }
        
        public static string buttonInstall {
            get {
                return ResourceManager.GetString("buttonInstall", resourceCulture);
            }
        }
        
        public static string buttonNext {
            get {
                return ResourceManager.GetString("buttonNext", resourceCulture);
            }
        }
        
        public static string buttonOk {
            get {
                return ResourceManager.GetString("buttonOk", resourceCulture);
            }
        }
        
        public static string buttonRefresh {
            get {
                return ResourceManager.GetString("buttonRefresh", resourceCulture);
            }
        }
        
        public static string copySuffix {
            get {
                return ResourceManager.GetString("copySuffix", resourceCulture);
            }
        }
        
        public static string ctxSetPrimary {
            get {
                return ResourceManager.GetString("ctxSetPrimary", resourceCulture);
            }
        }
        
        public static string errorAdding {
            get {
                return ResourceManager.GetString("errorAdding", resourceCulture);
            }
        }
        
        public static string errorRemoving {
            get {
                return ResourceManager.GetString("errorRemoving", resourceCulture);
            }
        }
        
        public static string errorRenaming {
            get {
                return ResourceManager.GetString("errorRenaming", resourceCulture);
            }
        }
        
        public static string eulaTitle {
            get {
                return ResourceManager.GetString("eulaTitle", resourceCulture);
            }
        }
        
        public static string idPrinter {
            get {
                return ResourceManager.GetString("idPrinter", resourceCulture);
            }
        }
        
        public static string license {
            get {
                return ResourceManager.GetString("license", resourceCulture);
            }
        }
        
        public static string noPoolSelected {
            get {
                return ResourceManager.GetString("noPoolSelected", resourceCulture);
            }
        }
        
        public static string noPrintersFound {
            get {
                return ResourceManager.GetString("noPrintersFound", resourceCulture);
            }
        }
        
        public static string poolSizeLimit {
            get {
                return ResourceManager.GetString("poolSizeLimit", resourceCulture);
            }
        }
        
        public static string productNameLong {
            get {
                return ResourceManager.GetString("productNameLong", resourceCulture);
            }
        }
        
        public static string primaryDescription {
            get {
                return ResourceManager.GetString("primaryDescription", resourceCulture);
            }
        }
        
        public static string printerPrefix {
            get {
                return ResourceManager.GetString("printerPrefix", resourceCulture);
            }
        }
        
        public static string rejectEula {
            get {
                return ResourceManager.GetString("rejectEula", resourceCulture);
            }
        }
        
        public static string removingPrinter {
            get {
                return ResourceManager.GetString("removingPrinter", resourceCulture);
            }
        }
        
        public static string renamingPrinter {
            get {
                return ResourceManager.GetString("renamingPrinter", resourceCulture);
            }
        }
        
        public static string searching {
            get {
                return ResourceManager.GetString("searching", resourceCulture);
            }
        }
        
        public static string title {
            get {
                return ResourceManager.GetString("title", resourceCulture);
            }
        }
        
        public static string wizPage1Hdr {
            get {
                return ResourceManager.GetString("wizPage1Hdr", resourceCulture);
            }
        }
        
        public static string wizPage1Title {
            get {
                return ResourceManager.GetString("wizPage1Title", resourceCulture);
            }
        }
        
        public static string wizPage2Hdr {
            get {
                return ResourceManager.GetString("wizPage2Hdr", resourceCulture);
            }
        }
        
        public static string wizPage2Title {
            get {
                return ResourceManager.GetString("wizPage2Title", resourceCulture);
            }
        }
    }
}
