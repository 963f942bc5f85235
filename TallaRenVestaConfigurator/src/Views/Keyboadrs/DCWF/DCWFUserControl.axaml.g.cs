#pragma warning disable 1591

namespace TallaRen.Vesta.Configurator.Views.Keyboadrs.DCWF {
    using System.Diagnostics.CodeAnalysis;
    using Avalonia;
    using Avalonia.Controls;
    using Avalonia.Markup.Xaml;
    
    
    internal sealed partial class DCWFUserControl : Avalonia.Controls.UserControl {
        
        public DCWFUserControl() {
            InitializeComponent(true);
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
        public void InitializeComponent(bool loadXaml = true) {
            if (loadXaml) {
                AvaloniaXamlLoader.Load(this);
            }
        }
    }
}
