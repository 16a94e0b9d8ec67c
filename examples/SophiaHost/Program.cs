namespace SophiaHost
{
    using System;
    using System.Windows;
    using Contract.Common;
    using Ixtelin.Sophia.UI;
    using Ixtelin.Synapse3.Common;
    using Ixtelin.Synapse3.Sophia;

    /// <summary>
    /// The host's part: loads the Sophia plug-in, gives its panel two profiles, selects the one
    /// with saved mappings in Data/, prints each clicked button and shows the panel in a window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application application = new Application();
            application.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri("pack://application:,,,/Ixtelin.Sophia;component/Synapse3/Sophia/SophiaResources.xaml") });

            RzSophiaTopView plugin = new RzSophiaTopView();
            plugin.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            plugin.OnPluginStart();
            ICustomizeView panel = (ICustomizeView)plugin.GetUiContent();
            SophiaVM device = new SophiaVM();
            panel.SetDataContext(device);
            device.GetSophia.PropertyChanged += (sender, e) =>
            {
                // The panel sets "dummy" before each key, so that a second click on one button is heard too.
                if (e.PropertyName == "ButtonActionName" && device.GetSophia.ButtonActionName != "dummy")
                {
                    Console.WriteLine("Clicked: " + device.GetSophia.ButtonActionName);
                }
            };
            // This host keeps no unsaved changes, so every click may redraw the selection.
            ((SophiaTopViewControl)panel).CheckDirtyChanges += () => false;

            Profile everyday = new Profile { ProfileId = new Guid("3f6c2a81-9d4e-4b07-8a15-c2e9d0b74f36"), Name = "Everyday" };
            panel.AddProfileInProfileList(everyday, device);
            panel.AddProfileInProfileList(new Profile { ProfileId = new Guid("b8d41e07-62a3-4f9c-95d0-7e1a3c58f2b4"), Name = "Gaming" }, device);
            panel.SetSelectedProfile(everyday, device);
            panel.AssignmentBinding();

            application.Run(new Window { Title = "Sophia", Content = panel.GetUserContrl(), SizeToContent = SizeToContent.WidthAndHeight });
            plugin.OnPluginStop();
        }
    }
}
