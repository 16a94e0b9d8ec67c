/*
 * Tests that the view model's profile list stays linked to the device's list, and that each
 * ButtonActionName assignment raises PropertyChanged.
 */
namespace Ixtelin.Sophia.Tests
{
    using System.Collections.Generic;
    using Ixtelin.Synapse3.Sophia;
    using Xunit;

    public class SophiaVMTests
    {
        [Fact]
        public void ClearingTheViewModelsListClearsTheDevicesProfiles()
        {
            SophiaVM viewModel = new SophiaVM();
            viewModel.GetSophia.GetProfileList.Add(new SophiaProfile());
            viewModel.GetSophia.GetProfileList.Add(new SophiaProfile());

            viewModel.GetProfileList.Clear();

            Assert.Empty(viewModel.GetSophia.GetProfileList);
        }

        [Fact]
        public void EveryClickIsHeardEvenOnTheSameButton()
        {
            SophiaModel device = new SophiaVM().GetSophia;
            List<string> heard = new List<string>();
            // Reading the value inside the handler records "dummy" only if the event fires after
            // the new value is stored.
            device.PropertyChanged += (sender, e) => heard.Add(e.PropertyName + ":" + device.ButtonActionName);

            device.ButtonActionName = "dummy";
            device.ButtonActionName = "ScrollClick";

            // Expects exactly one entry per assignment, in order.
            Assert.Equal(new[] { "ButtonActionName:dummy", "ButtonActionName:ScrollClick" }, heard);
        }
    }
}
