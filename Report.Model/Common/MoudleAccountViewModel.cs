/*
 * Holds one account's login name, ID, name, agent name, remark and online status, raising
 * PropertyChanged when most of these are set. Each notifying setter stores the value first, then
 * calls NotifyPropertyChanged with the property's name, so handlers read the new value.
 */
using System.ComponentModel;
namespace Report.Model.Common
{
    public class MoudleAccountViewModel:INotifyPropertyChanged
    {
        private string loginName;
        /// <summary>
        /// Setting LoginName only stores the value; no change event is raised for it.
        /// </summary>
        public string LoginName
        {
            get { return loginName; }
            set { loginName = value; }
        }
        private long vAccountID;
        public long VAccountID
        {
            get { return vAccountID; }
            // The event fires on every assignment, even when the new value equals the old one.
            set
            {
                vAccountID = value;
                NotifyPropertyChanged("VAccountID");
            }
        }
        private string vAccountName;
        public string VAccountName
        {
            get { return vAccountName; }
            set
            {
                vAccountName = value;
                NotifyPropertyChanged("VAccountName");
            }
        }
        private string vAgentName;
        public string VAgentName
        {
            get { return vAgentName; }
            set
            {
                vAgentName = value;
                NotifyPropertyChanged("VAgentName");
            }
        }
        private string vIsCommon;

        private string vRemark;
        public string VRemark
        {
            get { return vRemark; }
            set
            {
                vRemark = value;
                NotifyPropertyChanged("VRemark");
            }
        }
        private int vOnlineStatus;
        public int VOnlineStatus
        {
            get { return vOnlineStatus; }
            set
            {
                vOnlineStatus = value;
                NotifyPropertyChanged("VOnlineStatus");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// Public, so callers can announce a change by name; handlers receive the given string
        /// unchanged.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            // The event is null while nothing is subscribed, so invoking it unchecked would throw
            // NullReferenceException.
            if(PropertyChanged!=null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
