/*
 * Checks which property names MoudleAccountViewModel raises through PropertyChanged.
 */
using System.Collections.Generic;
using Report.Model.Common;
using Xunit;

namespace Tests
{
    public class MoudleAccountViewModelTest
    {
        /// <summary>
        /// A bound view learns of every V-property set by that property's own name.
        /// </summary>
        [Fact]
        public void EverySetNotifiesByItsOwnName()
        {
            MoudleAccountViewModel tModel = new MoudleAccountViewModel();
            List<string> tNames = new List<string>();
            tModel.PropertyChanged += (s, e) => tNames.Add(e.PropertyName);

            // Setting LoginName adds no name to the list. Setting VAccountID twice to the same
            // value notifies twice, so the setter raises the event without comparing values.
            tModel.LoginName = "a";
            tModel.VAccountID = 1;
            tModel.VAccountID = 1;
            tModel.VAccountName = "a";
            tModel.VAgentName = "a";
            tModel.VRemark = "a";
            tModel.VOnlineStatus = 1;

            Assert.Equal(new[] { "VAccountID", "VAccountID", "VAccountName", "VAgentName", "VRemark", "VOnlineStatus" }, tNames);
        }
    }
}
