using System.Windows.Forms;

namespace RensaTec.Revit.Extentions.Utilities
{
    public static class StringUtilities
    {
        public static bool CheckForValidName(string name)
        {
            // Runs first, so null or empty names are rejected with their own message and never
            // reach the symbols check.
            if(string.IsNullOrEmpty(name))
            {
                MessageBox.Show(
                    Ac.Mui.Localization.GetString("messageEmptyName"),
                    RensaTec.Utilities.AppDomainUtils.ConfigAppDomain.GetComponentDisplayName(),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // A true result from the shared check is treated as a rejection here, so the name
            // fails and the symbols warning is shown.
            if (RensaTec.Utilities.StringUtils.CheckForValidName(name))
            {
                MessageBox.Show(
                    Ac.Mui.Localization.GetString("messageValidSymbols"),
                    RensaTec.Utilities.AppDomainUtils.ConfigAppDomain.GetComponentDisplayName(),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
    }
}
