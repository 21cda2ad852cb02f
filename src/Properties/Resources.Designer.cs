namespace IxroLin.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("IxroLin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap OpenFile {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OpenFile", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap SaveAs {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SaveAs", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap CopyFile {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CopyFile", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Paste {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Paste", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap toolbox {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("toolbox", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Previous {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Previous", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Next {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Next", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap centered {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("centered", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap tiled {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("tiled", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap stretched {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("stretched", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap OpenURL {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OpenURL", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Pause {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Pause", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap DeleteFile {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DeleteFile", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Picture {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Picture", resourceCulture)));
            }
        }
    }
}
