using System;

namespace DalteRia
{
    /// <summary>The date the security rights were last changed; Refresh makes the next rights check read them again.</summary>
    public class SecurityProfiles
    {
        public string SecurityDate { get; private set; }
        public DateTime LastRefresh { get; private set; }

        public void SetSecurityDate(string strDate)
        {
            SecurityDate = strDate;
        }

        public void Refresh()
        {
            LastRefresh = DateTime.Now;
        }
    }
}
