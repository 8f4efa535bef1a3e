namespace Draterio.Windows.Forms.v1.DockLib.Properties {
    /// <summary>
    ///   一個強型別資源類別，用來查詢當地語系化的字串等等.
    /// </summary>
    // 這個類別是由 StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具來產生。
    // 若要加入或移除成員，請編輯 .ResX 檔，然後重新執行 ResGen
    // (以 /str 作為命令選項)，或重建 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Draterio.Windows.Forms.v1.DockLib.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象是所有
        ///   使用這個強型別資源類別的資源查閱。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Add {
            get {
                object obj = ResourceManager.GetObject("Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Close {
            get {
                object obj = ResourceManager.GetObject("Close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查詢類似 BurningRed 的當地化資源。
        /// </summary>
        internal static string DLDockItem_BurningRed {
            get {
                return ResourceManager.GetString("DLDockItem_BurningRed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CoolBlue 的當地化資源。
        /// </summary>
        internal static string DLDockItem_CoolBlue {
            get {
                return ResourceManager.GetString("DLDockItem_CoolBlue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 IceBlue 的當地化資源。
        /// </summary>
        internal static string DLDockItem_IceBlue {
            get {
                return ResourceManager.GetString("DLDockItem_IceBlue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LiveGreen 的當地化資源。
        /// </summary>
        internal static string DLDockItem_LiveGreen {
            get {
                return ResourceManager.GetString("DLDockItem_LiveGreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2003 的當地化資源。
        /// </summary>
        internal static string DLDockItem_Office2003 {
            get {
                return ResourceManager.GetString("DLDockItem_Office2003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2007ClassicBlack 的當地化資源。
        /// </summary>
        internal static string DLDockItem_Office2007ClassicBlack {
            get {
                return ResourceManager.GetString("DLDockItem_Office2007ClassicBlack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2007ClassicBlue 的當地化資源。
        /// </summary>
        internal static string DLDockItem_Office2007ClassicBlue {
            get {
                return ResourceManager.GetString("DLDockItem_Office2007ClassicBlue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2007ClassicSilver 的當地化資源。
        /// </summary>
        internal static string DLDockItem_Office2007ClassicSilver {
            get {
                return ResourceManager.GetString("DLDockItem_Office2007ClassicSilver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2007ModernBlack 的當地化資源。
        /// </summary>
        internal static string DLDockItem_Office2007ModernBlack {
            get {
                return ResourceManager.GetString("DLDockItem_Office2007ModernBlack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2007ModernBlue 的當地化資源。
        /// </summary>
        internal static string DLDockItem_Office2007ModernBlue {
            get {
                return ResourceManager.GetString("DLDockItem_Office2007ModernBlue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2007ModernSilver 的當地化資源。
        /// </summary>
        internal static string DLDockItem_Office2007ModernSilver {
            get {
                return ResourceManager.GetString("DLDockItem_Office2007ModernSilver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 SoftXP 的當地化資源。
        /// </summary>
        internal static string DLDockItem_SoftXP {
            get {
                return ResourceManager.GetString("DLDockItem_SoftXP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 VisualStudio 的當地化資源。
        /// </summary>
        internal static string DLDockItem_VisualStudio {
            get {
                return ResourceManager.GetString("DLDockItem_VisualStudio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 BurningRed 的當地化資源。
        /// </summary>
        internal static string DLDockManager_BurningRed {
            get {
                return ResourceManager.GetString("DLDockManager_BurningRed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 CoolBlue 的當地化資源。
        /// </summary>
        internal static string DLDockManager_CoolBlue {
            get {
                return ResourceManager.GetString("DLDockManager_CoolBlue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 IceBlue 的當地化資源。
        /// </summary>
        internal static string DLDockManager_IceBlue {
            get {
                return ResourceManager.GetString("DLDockManager_IceBlue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 LiveGreen 的當地化資源。
        /// </summary>
        internal static string DLDockManager_LiveGreen {
            get {
                return ResourceManager.GetString("DLDockManager_LiveGreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2003 的當地化資源。
        /// </summary>
        internal static string DLDockManager_Office2003 {
            get {
                return ResourceManager.GetString("DLDockManager_Office2003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2007ClassicBlack 的當地化資源。
        /// </summary>
        internal static string DLDockManager_Office2007ClassicBlack {
            get {
                return ResourceManager.GetString("DLDockManager_Office2007ClassicBlack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2007ClassicBlue 的當地化資源。
        /// </summary>
        internal static string DLDockManager_Office2007ClassicBlue {
            get {
                return ResourceManager.GetString("DLDockManager_Office2007ClassicBlue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2007ClassicSilver 的當地化資源。
        /// </summary>
        internal static string DLDockManager_Office2007ClassicSilver {
            get {
                return ResourceManager.GetString("DLDockManager_Office2007ClassicSilver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2007ModernBlack 的當地化資源。
        /// </summary>
        internal static string DLDockManager_Office2007ModernBlack {
            get {
                return ResourceManager.GetString("DLDockManager_Office2007ModernBlack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2007ModernBlue 的當地化資源。
        /// </summary>
        internal static string DLDockManager_Office2007ModernBlue {
            get {
                return ResourceManager.GetString("DLDockManager_Office2007ModernBlue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 Office2007ModernSilver 的當地化資源。
        /// </summary>
        internal static string DLDockManager_Office2007ModernSilver {
            get {
                return ResourceManager.GetString("DLDockManager_Office2007ModernSilver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 SoftXP 的當地化資源。
        /// </summary>
        internal static string DLDockManager_SoftXP {
            get {
                return ResourceManager.GetString("DLDockManager_SoftXP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 VisualStudio 的當地化資源。
        /// </summary>
        internal static string DLDockManager_VisualStudio {
            get {
                return ResourceManager.GetString("DLDockManager_VisualStudio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap dockinghintbottom {
            get {
                object obj = ResourceManager.GetObject("dockinghintbottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap dockinghintcenter {
            get {
                object obj = ResourceManager.GetObject("dockinghintcenter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap dockinghintleft {
            get {
                object obj = ResourceManager.GetObject("dockinghintleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap dockinghintright {
            get {
                object obj = ResourceManager.GetObject("dockinghintright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap dockinghinttop {
            get {
                object obj = ResourceManager.GetObject("dockinghinttop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap DownArrow {
            get {
                object obj = ResourceManager.GetObject("DownArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap LeftArrow {
            get {
                object obj = ResourceManager.GetObject("LeftArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Pin {
            get {
                object obj = ResourceManager.GetObject("Pin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Remove16 {
            get {
                object obj = ResourceManager.GetObject("Remove16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap RightArrow {
            get {
                object obj = ResourceManager.GetObject("RightArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap SingleStyle16 {
            get {
                object obj = ResourceManager.GetObject("SingleStyle16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Style16 {
            get {
                object obj = ResourceManager.GetObject("Style16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap UnPin {
            get {
                object obj = ResourceManager.GetObject("UnPin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 類型之 System.Drawing.Bitmap 的當地化資源。
        /// </summary>
        internal static System.Drawing.Bitmap UpArrow {
            get {
                object obj = ResourceManager.GetObject("UpArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
