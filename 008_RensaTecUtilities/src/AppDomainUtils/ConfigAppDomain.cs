/*
 * Keeps process-wide settings as named string slots in the current AppDomain, so any code loaded
 * into that domain can read what another part wrote. SetValue and GetValue are the only paths to
 * storage; the other members wrap them with a fixed key and default. Reads give the caller's
 * default when a slot is unset or the lookup throws, and writes swallow errors, so a failure shows
 * up only as a default on a later read. InitAppDomain should run first, because it writes the
 * product and sub-product keys that ApplicationData uses to build folder paths and that the checks
 * here compare.
 */
using System;
using RensaTec.ProgressBar;
using Ac.Products;


namespace RensaTec.Utilities.AppDomainUtils
{
  public class ConfigAppDomain
  {
    /// <summary>
    /// Slot names shared by the matching getters and setters. They are mutable, so reassigning one
    /// sends all later reads and writes to a different slot.
    /// </summary>
    public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
    public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
    public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

    /// <summary>
    /// Reads a separate full-path slot, not the one SetComponentLibaryPath writes, and returns an
    /// empty string when it is unset.
    /// </summary>
    public static string GetComponentLibaryPathToMetricOrImperial()
    {
      // Default path to component library
      string componentLibraryPathFull = GetValue("PelreLiaRevitBidExtentionsD27.LibraryPathFull", "").ToString();

      return componentLibraryPathFull;
    }

    public static void SetComponentLibaryPath(string path)
    {
      try
      {
        SetValue("PelreLiaRevitBidExtentionsD27.LibraryPath", path);
      }
      catch {}
    }

    public static string GetComponentLibaryPath()
    {
      return GetValue("PelreLiaRevitBidExtentionsD27.LibraryPath", "").ToString(); 
    }

    public static void SetComponentLibaryPathDomain(string path)
    {
      try
      {
        SetValue("RensaTec.Domain.LibraryPath", path);
      }
      catch { }
    }

    public static string GetComponentLibaryPathDomain()
    {
      try
      {
        return GetValue("RensaTec.Domain.LibraryPath", "").ToString();
      }
      catch { }
      return "";
    }

    public static string GetComponentDataFolderPathDomain()
    {
      try
      {
        return GetValue("Ac.Domain.DataFolderPath", "").ToString();
      }
      catch { }
      return "";
    }

    /// <summary>
    /// A later call with the same code replaces the stored value. Any exception is discarded, so a
    /// failed write is seen only as the old value or the default on the next read.
    /// </summary>
    public static void SetValue(string code, string value)
    {
      try
      {
        AppDomain.CurrentDomain.SetData(code, value);
      }
      catch { }
    }

    /// <summary>
    /// Returns o.ToString(), so non-string data stored by other code comes back as its text. A null
    /// slot or a thrown lookup gives defaulValue: with the slot unset, GetValue("k", "x") returns
    /// "x".
    /// </summary>
    public static string GetValue(string code, string defaulValue)
    {
      try
      {
        object o = AppDomain.CurrentDomain.GetData(code);
        return ((o != null) ? o.ToString() : defaulValue);
      }
      catch { }
      return defaulValue;
    }

    /// <summary>
    /// Uses an exact, case-sensitive match, so a sub-product of "Documentation" is not counted.
    /// Unset slots read as empty and give false.
    /// </summary>
    public static bool IsSmartDocumentation()
    {
      if (GetValue("ApplicationData_SubProductD27", "") == "DOCUMENTATION") return true;
      if (GetValue("ApplicationData_SubProductD27CLT", "") == "DOCUMENTATION") return true;

      return false;
    }

    /// <summary>
    /// True only for the sub-product values CLT or OAK, compared exactly.
    /// </summary>
    public static bool IsWoodFramingClt()
    {
      if (GetValue("ApplicationData_SubProductD27", "") == "CLT" || GetValue("ApplicationData_SubProductD27", "") == "OAK") return true;
      return false;
    }

    /// <summary>
    /// ApplicationData.GetFileName uses this to switch to the static-folder sub-product key.
    /// </summary>
    public static bool IsWoodFramingCltOrSmartDocumentation()
    {
      if (IsWoodFramingClt()) return true;
      if (IsSmartDocumentation()) return true;

      return false;
    }



    /// <summary>
    /// If hiding the cancel button throws, the active function is not cleared and nothing is
    /// reported.
    /// </summary>
    public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductD27, string ApplicationData_SubProductD27, string HelpURL)
    {
      try
      {
        SetValue("PelreLiaRevitBidExtentionsD27.LocalizationLanguage", LocalizationLanguage);
        SetValue("PelreLiaRevitBidExtentionsD27.HelpURL", HelpURL);
        SetValue("ApplicationData_ProductD27", ApplicationData_ProductD27);
        SetValue("ApplicationData_SubProductD27", ApplicationData_SubProductD27);
        Progress.HideCancelButton();

          SetValue("PelreLiaRevitBidExtentionsD27.ActiveFunction", "");

      }
      catch (Exception){}
    }
    
    /// <summary>
    /// The display name is set even if the base initialisation failed silently.
    /// </summary>
    public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductD27, string ApplicationData_SubProductD27, string HelpURL, string ComponentDisplayName)
    {
      InitAppDomain(LocalizationLanguage, ApplicationData_ProductD27, ApplicationData_SubProductD27, HelpURL);
      ConfigAppDomain.SetComponentDisplayName(ComponentDisplayName);
    }

    public static void SetComponentDisplayName(string ComponentDisplayName)
    {
      SetValue("PelreLiaRevitBidExtentionsD27.ComponentDisplayName", ComponentDisplayName);
    }

    public static void SetComponentName(string componentName)
    {
      SetValue("PelreLiaRevitBidExtentionsD27.ComponentName", componentName);
    }
    public static string GetComponentDisplayName()
    {
      return GetValue("PelreLiaRevitBidExtentionsD27.ComponentDisplayName", "").ToString();
    }

    public static void SetActiveFunction(string value)
    {
      SetValue("PelreLiaRevitBidExtentionsD27.ActiveFunction", value);
    }

    public static string GetActiveFunction()
    {
      return GetValue("PelreLiaRevitBidExtentionsD27.ActiveFunction", "").ToString();
    }

    public static string GetComponentName()
    {
      return GetValue("PelreLiaRevitBidExtentionsD27.ComponentName", "tools4revit").ToString();
    }

    public static void SetDisplayVersion(string displayVersion)
    {
      SetValue("PelreLiaRevitBidExtentionsD27.DisplayVersion", displayVersion);
    }

    public static string GetDisplayVersion()
    {
      return GetValue("PelreLiaRevitBidExtentionsD27.DisplayVersion", "").ToString();
    }

    public static void SetComponentProgramDataForlder(string programDataForlder)
    {
      SetValue("PelreLiaRevitBidExtentionsD27.ProgramDataForlder", programDataForlder);
    }

    public static string GetComponentProgramDataForlder()
    {
      return GetValue("PelreLiaRevitBidExtentionsD27.ProgramDataForlder", "").ToString();
    }

    public static void ShowHelp()
    {
      try
      {
        string url = GetHelpUrl();
        // GetHelpUrl returns an empty string when the value is unset; no link is opened then.
        // Errors are swallowed.
        if (!string.IsNullOrEmpty(url))
          Ac.Gui.Controls.HttpLinkLauncher.OpenLink(url);
      }
      catch (Exception){}
    }

    public static string GetHelpUrl(string defaultValue="")
    {
      return GetValue("PelreLiaRevitBidExtentionsD27.HelpURL", defaultValue);
    }

    public static void SetComponentLibraryUnitType(string unitType)
    {
      try
      {
        SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
      }
      catch { }
    }
    public static string GetComponentLibraryUnitType()
    {
      try
      {
        return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
      }
      catch { }
      return "";
    }

    /// <summary>
    /// Reads the value of the parameter keyed AppGuid and appends HelpUrl to form the slot name, so
    /// a value of abc reads slot abcHelpUrl. Returns an empty string if the parameter is missing or
    /// blank, the slot is blank, or anything throws, such as a null component.
    /// </summary>
    public static string GetHelpAdress(Component component)
    {
      try
      {
        Parameter parameter = component.Parameters.Find(x => x.Key == "AppGuid");
        if (parameter != null && !string.IsNullOrWhiteSpace(parameter.Value))
        {
          var helpUrl = GetValue(parameter.Value + "HelpUrl", "");
          if (!string.IsNullOrWhiteSpace(helpUrl))
          return helpUrl;
        }
      }
      catch { }
      return string.Empty;
    }

    /// <summary>
    /// Null, empty or whitespace input is stored as en, so this never writes a blank language.
    /// </summary>
    public static void SetDesiredLanguage(string twoLetterIsoLanguage)
    {
      if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
        twoLetterIsoLanguage = "en";
      SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
    }
    public static string GetDesiredLanguage(string defaultValue="en")
    {
      return GetValue(DesiredLanguageDomainKey, defaultValue);
    }

    public static string GetDockVendorDomainValue(string defaultValue)
    {
      return GetValue(SmartDockVendorDomainKey, defaultValue);
    }

    /// <summary>
    /// Falls back to a fixed panel name when no vendor panel name is stored.
    /// </summary>
    public static string GetPanelNameBySmartDock()
    {
      return GetValue(ConfigAppDomain.SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
    }

    public static void SetProductBrand(string productBrand)
    {
      try
      {
        SetValue("PelreLiaRevitBidExtentionsD27.ProductBrand", productBrand);
      }
      catch { }
    }

    /// <summary>
    /// Returns the literal None, not null, when no brand is set.
    /// </summary>
    public static string GetProductBrand()
    {
      try
      {
        return GetValue("PelreLiaRevitBidExtentionsD27.ProductBrand", "None");
      }
      catch { }
      return "None";
    }
  }
}
