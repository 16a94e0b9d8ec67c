/*
 * Exposes one SophiaTopViewControl as a configurator plugin. The control is built once in the
 * constructor, and that same instance serves as the UI content and supplies the dispatcher. The
 * lifecycle hooks do nothing.
 */
namespace Ixtelin.Sophia.UI
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using Ixtelin.Synapse3.Common;
    using Ixtelin.Synapse3.Configurator.Plugins;
    using Ixtelin.Synapse3.Sophia;

    public class RzSophiaTopView : IRzConfiguratorPlugin
    {
        private SophiaTopViewControl _Panel;

        public string AppPath { get; set; }

        public ICustomizeView GetCustomizeView()
        {
            return null;
        }

        public RzSophiaTopView()
        {
            // WPF controls must be created on an STA thread, so construct the plugin on the UI
            // thread.
            _Panel = new SophiaTopViewControl();
        }

        public UserControl GetUiContent()
        {
            return _Panel;
        }

        public Dispatcher GetDispatcher()
        {
            // This is the dispatcher of the thread that constructed the panel.
            return _Panel.Dispatcher;
        }

        public void OnPluginStart()
        {
        }

        public void OnPluginStop()
        {
        }

        public void OnPluginStateChanged(bool isMaximized, TabControl objtab)
        {
        }
    }
}
