using App.Strings;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;

namespace LorneLio.Windows
{
    public class LoadingScreen : Window, global::System.Windows.Markup.IComponentConnector
    {
        private bool _contentLoaded;

        public LoadingScreen()
            => InitializeComponent();
        
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri(StringTable.핰(), UriKind.Relative));
        }
        
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                default:
                    _contentLoaded = true;
                    break;
            }
        }
    }
}
