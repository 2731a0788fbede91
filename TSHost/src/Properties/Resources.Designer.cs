namespace TSHost.Properties {
    
    
    /// <summary>
    ///   强类型资源类（Resources.resx）
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TSHost.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap running {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("running"))); }
        }
        
        internal static global::System.Drawing.Bitmap pending {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pending"))); }
        }
        
        internal static global::System.Drawing.Bitmap stopped {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("stopped"))); }
        }
        
        internal static global::System.Drawing.Icon runningicon {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("runningicon"))); }
        }
        
        internal static global::System.Drawing.Icon shutdown {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("shutdown"))); }
        }
    }
}
