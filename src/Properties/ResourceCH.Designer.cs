namespace SECMGUI.Properties {
    /// <summary>
    ///   Names the assembly that holds SECMGUI.Properties.ResourceCH.resources; ResxConfig reads the
    ///   strings through its own ResourceManager.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ResourceCH {
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceCH() {
        }
    }
}
