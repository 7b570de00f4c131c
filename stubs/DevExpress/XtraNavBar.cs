// Stand-in for DevExpress.XtraNavBar: the link click arguments module launchers receive.
using System;

namespace DevExpress.XtraNavBar
{
    public class NavBarItemLink
    {
    }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link)
        {
            Link = link;
        }

        public NavBarItemLink Link { get; }
    }
}
