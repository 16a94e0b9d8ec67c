// Stand-in for the configurator host program's plug-in contract. The host program itself is
// not part of this project and is not rebuilt: this interface holds only the members that the
// plug-in class RzSophiaTopView implements, so the plug-in builds and an example host can load it.
namespace Ixtelin.Synapse3.Configurator.Plugins
{
    using System.Windows.Controls;
    using System.Windows.Threading;
    using Ixtelin.Synapse3.Common;

    public interface IRzConfiguratorPlugin
    {
        string AppPath { get; set; }

        ICustomizeView GetCustomizeView();

        UserControl GetUiContent();

        Dispatcher GetDispatcher();

        void OnPluginStart();

        void OnPluginStop();

        void OnPluginStateChanged(bool isMaximized, TabControl objtab);
    }
}
