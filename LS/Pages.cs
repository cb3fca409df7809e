using System.Web.UI;

namespace LS
{
    /// <summary>A page that keeps no view state between requests.</summary>
    public class NoViewStatePage : Page
    {
        protected override void SavePageStateToPersistenceMedium(object state)
        {
        }

        protected override object LoadPageStateFromPersistenceMedium()
        {
            return null;
        }
    }

    /// <summary>The base of the dashboard's widget controls.</summary>
    public class BaseControl : UserControl
    {
    }
}
