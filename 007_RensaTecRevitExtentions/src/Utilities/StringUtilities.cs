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

            // The shared check is true for a valid name, so a false result fails the name and
            // shows the symbols warning.
            if (!RensaTec.Utilities.StringUtils.CheckForValidName(name))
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
