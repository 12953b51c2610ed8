using System;
using System.IO;
using Ac.Products;
using RensaTec.Utilities.Properties;
using RensaTec.Utilities.SerializationUtils;

namespace RensaTec.Utilities.AppDomainUtils
{
	/// <summary>
	/// Manage application data folder functionality
	/// </summary>
	public class ApplicationData
	{
		/// <summary>
		/// Holds no state; every member is static, so the instance is never needed to reach these
		/// helpers.
		/// </summary>
		public ApplicationData() 
		{
		}

    /// <summary>
    /// Values that represent the action a method should take if a specified file already exists. 
    /// </summary>
    /// <filterpriority>2</filterpriority>
    public enum FileExistsAction
    {
	    /// <summary>
	    /// Specifies that no file existence action should be taken.
	    /// </summary>
	    None       = 0,
	    /// <summary>
	    /// Specifies that the system should delete the existing file. 
	    /// </summary>
	    Delete     = 1,
	    /// <summary>
	    /// Specifies that the system should try to delete the existing file. If deletion is unsuccessful, add index to the file name and save file
	    /// </summary>
			DeleteOrAddIndex = 2,
    /// <summary>
    /// Specifies that add index to the file name and save file
    /// </summary>
      AddIndex     = 3
    }

		/// <summary>
		/// Function return with filename in the application data folder
		/// </summary>
		/// <param name="FileName">File name in the application data folder</param>
		/// <param name="DeleteIfExist">if True then delete file if exists in the application data folder</param>
		/// <returns>String with filename in the application data folder</returns>
		public static string GetFileName(string FileName, bool DeleteIfExist)
		{
			// Maps the bool onto the enum, so true deletes an existing file and false leaves it in
			// place.
			return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
		}

		/// <summary>
		/// Function return with filename in the tools folder
		/// </summary>
		/// <param name="FileName">File name in the tools folder</param>
		/// <param name="DeleteIfExist">if True then delete file if exists in the tools folder</param>
		/// <returns>String with filename in the tools folder</returns>
		public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
		{
			// Same bool-to-enum mapping as GetFileName, but the root is the product folder with no
			// sub-product level.
			return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
		}

		/// <summary>
		/// Returns ApplicationData\product\sub-product. It does not create the folder. Values
		/// stored in the process domain win over the resource defaults.
		/// </summary>
		public static string GetApplicationDataAndToolFolder()
		{
			string sApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			
			string productD27Fallback = Resources.ApplicationData_ProductD27;
			string subProductD27Fallback = Resources.ApplicationData_SubProductD27;

			string productD27      = ConfigAppDomain.GetValue("ApplicationData_ProductD27", productD27Fallback);
			string subProductD27   = ConfigAppDomain.GetValue("ApplicationData_SubProductD27", subProductD27Fallback);
			// The _HACK key is read last, so when it is set it overrides any sub-product value
			// chosen above.
			subProductD27          = ConfigAppDomain.GetValue("ApplicationData_SubProductD27_HACK", subProductD27);

			string SubPathD27 = Path.Combine(productD27, subProductD27);
			return Path.Combine(sApplicationDataFolder, SubPathD27);
		}

		/// <summary>
		/// Creates only when asked and when the folder is missing, so repeated calls for an
		/// existing folder do no file system work.
		/// </summary>
		public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
		{
			string tmp = GetApplicationDataAndToolFolder();			
			tmp = Path.Combine(tmp, folderName);

			if(createIfNotExist && !InputOutputUtilities.DirectoryExists(tmp))
			{
				InputOutputUtilities.CreateDirectory(tmp);
			}

			return tmp;
		}

		/// <summary>
		/// The tool name replaces the sub-product level, so the path is
		/// ApplicationData\product\toolName. Unlike the overload above, this one does not create
		/// the folder by default.
		/// </summary>
		public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
		{
			string sApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			
			string productD27Fallback = Resources.ApplicationData_ProductD27;			
			string productD27      = ConfigAppDomain.GetValue("ApplicationData_ProductD27", productD27Fallback);
			string toolNameD27     = toolName;

			string SubPathD27 = Path.Combine(productD27, toolNameD27);
			string sApplicationDataAndToolFolder = Path.Combine(sApplicationDataFolder, SubPathD27);

			if(createIfNotExist && !InputOutputUtilities.DirectoryExists(sApplicationDataAndToolFolder))
			{
				InputOutputUtilities.CreateDirectory(sApplicationDataAndToolFolder);
			}

			return sApplicationDataAndToolFolder;
		}

		/// <summary>
		/// Takes both levels as given and reads no domain values or resources. It never creates the
		/// folder.
		/// </summary>
		public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
		{
			return System.IO.Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				t4rName,
				toolWithVersionName);
		}

		/// <summary>
		/// Returns only ApplicationData\product, without the sub-product level.
		/// </summary>
		public static string GetApplicationData()
		{
			string sApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			
			string productD27Fallback = Resources.ApplicationData_ProductD27;
			string productD27      = ConfigAppDomain.GetValue("ApplicationData_ProductD27", productD27Fallback);
						
			return Path.Combine(sApplicationDataFolder, productD27);
		}

		/// <summary>
		/// Function return with filename in the application data folder with filename auto generation if file exists in the folder
		/// </summary>
		/// <param name="FileName">File name in the application data folder</param>
		/// <param name="fileExistsAction">Action to take if the file already exists</param>
		/// <returns>String with filename in Application Data folder. Structure of path:
		/// 1. Path to Application Data folder. This value is obtained from the system. 
		/// 2. The path to the product folder. 
		/// This path is set in the project settings and can be changed during the initialization of the library with the function RensaTec.Utilities.AppDomainUtils.ConfigAppDomain.InitAppDomain
		/// 3. The path to the sub-product folder.
		/// 4. File name. </returns>
			public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
		{
			// Remove wrong values from file name
			FileName = StringUtils.PrepareFileName(FileName);

			// Builds ApplicationData\product\sub-product and creates every missing level before
			// returning.
			string sApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			
			string productD27Fallback       = Resources.ApplicationData_ProductD27;
			string subProductD27Fallback    = Resources.ApplicationData_SubProductD27;

			string productD27      = ConfigAppDomain.GetValue("ApplicationData_ProductD27", productD27Fallback);
			string subProductD27   = ConfigAppDomain.GetValue("ApplicationData_SubProductD27", subProductD27Fallback);

			// For these product variants the StaticFolder key replaces the sub-product. The
			// fallback here is the resource default, not the value read on the previous line.
			if(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
			{
				subProductD27      = ConfigAppDomain.GetValue("ApplicationData_SubProductD27StaticFolder", subProductD27Fallback);
			}
			// Read after the variant switch, so a _HACK value overrides even the StaticFolder
			// choice.
			subProductD27          = ConfigAppDomain.GetValue("ApplicationData_SubProductD27_HACK", subProductD27);
			
			string SubPathD27 = Path.Combine(productD27, subProductD27);

			// FileName may carry its own subfolders. Splitting the combined path moves them into
			// Folder, so they are created below as well.
			string pathPlusFileName = Path.Combine(SubPathD27, FileName);
			string FileNameOnly = Path.GetFileName(pathPlusFileName);
			string Folder = Path.GetDirectoryName(pathPlusFileName);			
			SubPathD27 = Path.Combine(sApplicationDataFolder, Folder);


			// If folder not exists - create folder
			if( !Directory.Exists(SubPathD27) )
			{
				// Walks the relative path one level at a time, so nested folders are created from
				// the top down. Splitting on backslash only means a forward-slash separator stays
				// inside a single segment.
				string[] arrayFolder = Folder.Split(new char[] {Convert.ToChar(@"\")});
				string Fld = sApplicationDataFolder;
				foreach (var s in arrayFolder)
				{
					Fld = System.IO.Path.Combine(Fld, s);
					if( !Directory.Exists(Fld) )
					{
						Directory.CreateDirectory(Fld);
					}
				}
			}

			// Checked again after creation, so the existing-file action always sees the final full
			// path.
			string result = SubPathD27  + @"\" + FileNameOnly;
			if (File.Exists(result))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						InputOutputUtilities.DeleteFile(result);
						break;
					// If the delete throws, for example because the file is locked, this falls
					// back to indexing instead of failing.
					case FileExistsAction.DeleteOrAddIndex:
						try
						{
							File.Delete(result);
						}
						catch (Exception)
						{
							// The index goes before the extension and counts up until a free name
							// appears. If "report.xml" and "report1.xml" exist, the result is
							// "report2.xml". The base is the file name only, so a subfolder in
							// FileName does not repeat.
							int i = 1;
							do
							{
								string s2 = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
								result = Path.Combine(SubPathD27, s2);
								i++;                        
							} 
							while (File.Exists(result));
						}
						break;
					// This never deletes anything. The first unused name is returned, even when
					// the original is free of locks.
					case FileExistsAction.AddIndex:
						int i2 = 1;
						do
						{
							string s2 = Path.GetFileNameWithoutExtension(FileName) + i2 + Path.GetExtension(FileName);
							result = Path.Combine(SubPathD27, s2);
							i2++;                        
						} 
						while (File.Exists(result));
						break;
				}
			}
			return result;
		}

		/// <summary>
		/// Function return with filename in the local application data folder
		/// </summary>
		/// <param name="Folder">Folder in the local application data folder</param>
		/// <param name="FileName">File name in the folder</param>
		/// <param name="fileExistsAction">Action to take if the file already exists; only Delete is handled</param>
		/// <returns>String with filename in the local application data folder</returns>
		public static string GetFileNameInUserLocal(string Folder, string FileName, 
			FileExistsAction fileExistsAction)
		{
			// Uses the local, non-roaming profile folder. Folder is created level by level, as in
			// GetFileName.
			string UserLocalDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			string FolderPath = Path.Combine(UserLocalDataFolder, Folder);

			if( !Directory.Exists(FolderPath) )
			{
				string[] arrayFolder = Folder.Split(new char[] {Convert.ToChar(@"\")});
				string Fld = UserLocalDataFolder;
				for (int i = 0; i <= arrayFolder.Length - 1; i++)
				{
					Fld = Fld + @"\" + arrayFolder[i];
					if( !Directory.Exists(Fld) )
					{
						Directory.CreateDirectory(Fld);
					}
				}
			}

			string result = Path.Combine(FolderPath, FileName);  

			if (File.Exists(result))
			{
				// Delete is the only action handled here. Any other value returns the existing
				// path unchanged.
				if (fileExistsAction == FileExistsAction.Delete)
					InputOutputUtilities.DeleteFile(result);
			}

			return result;
		}


		/// <summary>
		/// Function return full file path with filename auto generation if file exists in folder 
		/// </summary>
		/// <param name="FileName">File name</param>
		/// <param name="Folder">Folder</param>
		/// <param name="fileExistsAction">Action to take if the file already exists</param>
		/// <returns>String with full file name in the folder</returns>
		public static string GetFileNameInFolder(string FileName, string Folder,
			ApplicationData.FileExistsAction fileExistsAction)
		{
			// Folder is used as an absolute path. Directory.CreateDirectory also creates any
			// missing parent levels.
			string InFolderPath = Folder;
			if( !Directory.Exists(InFolderPath) )
			{
				Directory.CreateDirectory(InFolderPath);
			}

			// FileName is joined with a plain backslash and is not passed through PrepareFileName,
			// so it must already be a valid name.
			string result = InFolderPath  + @"\" + FileName;

			if (File.Exists(result))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						InputOutputUtilities.DeleteFile(result);
						break;
					case FileExistsAction.DeleteOrAddIndex:
						try
						{
							File.Delete(result);
						}
						catch (Exception)
						{
							int i = 1;
							do
							{
								string s2 = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
								result = Path.Combine(InFolderPath, s2);
								i++;                        
							} 
							while (File.Exists(result));
						}
						break;
					case FileExistsAction.AddIndex:
						int i2 = 1;
						do
						{
							string s2 = Path.GetFileNameWithoutExtension(FileName) + i2 + Path.GetExtension(FileName);
							result = Path.Combine(InFolderPath, s2);
							i2++;                        
						} 
						while (File.Exists(result));
						break;
				}
			}

			return result;
		}


		/// <summary>
		/// Function Get product folder name for use in GetFileName and other functions
		/// </summary>
		/// <returns>String with product folder name for use in GetFileName and other functions.</returns>
		public static string GetToolNameFolderName()
		{
			string productD27Fallback = Resources.ApplicationData_ProductD27;

			return ConfigAppDomain.GetValue( "ApplicationData_ProductD27", productD27Fallback );
		}


		/// <summary>
		/// Function return full folder path and creates the folder if it does not exist
		/// </summary>
		/// <param name="FolderName">folder name</param>
		/// <param name="Folder">Parent path. Function check if parent path exists and create folders if not exists</param>
		/// <param name="fileExistsAction">Not used</param>
		/// <returns>String with full folder path</returns>
		public static string GetFolderNameInFolder(string FolderName, string Folder,
			ApplicationData.FileExistsAction fileExistsAction)
		{
			// FolderName may contain several backslash-separated levels. Each missing level is
			// created under Folder in order.
			string InFolderPath = Path.Combine(Folder, FolderName);

			if( !Directory.Exists(InFolderPath) )
			{
				string[] arrayFolder = FolderName.Split(new char[] {Convert.ToChar(@"\")});
				string Fld = Folder;
				for (int i = 0; i <= arrayFolder.Length - 1; i++)
				{
					Fld = Fld + @"\" + arrayFolder[i];
					if( !Directory.Exists(Fld) )
					{
						Directory.CreateDirectory(Fld);
					}
				}
			}

			return InFolderPath;
		}

		/// <summary>
		/// Function return with filename in the tools folder with filename auto generation if file exists in the folder
		/// </summary>
		/// <param name="FileName">File name in the tools folder</param>
		/// <param name="fileExistsAction">Action to take if the file already exists</param>
		/// <returns>String with filename in Application Data folder. Structure of path:
		/// 1. Path to Application Data folder. This value is obtained from the system. 
		/// 2. The path to the Tools folder. The full path to the Tools folder is set when the function RensaTec.Utilities.AppDomainUtils.ConfigAppDomain.InitAppDomain is initialized using the parameters strProduct and strTools
		/// 3. File name. </returns>
		public static string GetFileNameInToolsFolder(string FileName,
		FileExistsAction fileExistsAction)
		{
			string sApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			
			string productD27Fallback = Resources.ApplicationData_ProductD27;
			string productD27      = ConfigAppDomain.GetValue( "ApplicationData_ProductD27", productD27Fallback );
			string SubPathD27 = Path.Combine(sApplicationDataFolder, productD27);

			if( !Directory.Exists(SubPathD27) )
			{
				string[] arrayFolder = productD27.Split(new char[] {Convert.ToChar(@"\")});
				string Fld = sApplicationDataFolder;
				for (int i = 0; i <= arrayFolder.Length - 1; i++)
				{
					Fld = Fld + @"\" + arrayFolder[i];
					if( !Directory.Exists(Fld) )
					{
						Directory.CreateDirectory(Fld);
					}
				}
			}

			string result = SubPathD27  + @"\" + FileName;

			if (File.Exists(result))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						InputOutputUtilities.DeleteFile(result);
						break;
					case FileExistsAction.DeleteOrAddIndex:
						try
						{
							File.Delete(result);
						}
						catch (Exception)
						{
							int i = 1;
							do
							{
								string s2 = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
								result = Path.Combine(SubPathD27, s2);
								i++;                        
							} 
							while (File.Exists(result));
						}
						break;
					case FileExistsAction.AddIndex:                        
						int i2 = 1;
						do
						{
							string s2 = Path.GetFileNameWithoutExtension(FileName) + i2 + Path.GetExtension(FileName);
							result = Path.Combine(SubPathD27, s2);
							i2++;                        
						} 
						while (File.Exists(result));
						break;
				}
			}
			return result;
		}

		/// <summary>
		/// Function serializes an object
		/// </summary>
		/// <param name="oSerializationObject">Object which should be serialized</param>
		/// <param name="sFileName">File name</param>
		public static void SerializeXml(object oSerializationObject, string sFileName)
		{
			// Any existing file is deleted first, so the serializer always writes a new file
			// rather than merging into an old one.
			string sFullFileName = GetFileName(sFileName, true);
			Serializer.SerializeXml(oSerializationObject, sFullFileName);
		}

		/// <summary>
		/// Uses the explicit product and sub-product folders instead of the values stored in the
		/// domain. A stale file at the target is deleted before writing.
		/// </summary>
		public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
		{
			string tmp = System.IO.Path.Combine(productFolder, subProductFolder);

			
			
			string sApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string SubPathD27 = System.IO.Path.Combine(sApplicationDataFolder, tmp);

			// If folder not exists - create folder
			if( !Directory.Exists(SubPathD27) )
			{
				string[] arrayFolder = tmp.Split(new char[] {Convert.ToChar(@"\")});
				string Fld = sApplicationDataFolder;
				for (int i = 0; i <= arrayFolder.Length - 1; i++)
				{
					Fld = Fld + @"\" + arrayFolder[i];
					if( !Directory.Exists(Fld) )
					{
						Directory.CreateDirectory(Fld);
					}
				}
			}

			// Runs after the folder loop, so the target directory exists when the serializer opens
			// the file.
			string sFullFileName = GetFullPath(SubPathD27, sFileName, FileExistsAction.Delete);		
			Serializer.SerializeXml(oSerializationObject, sFullFileName);
		}

		/// <summary>
		/// Function Delete file - if file is used return file system exception
		/// </summary>
		/// <param name="sFileName">File name in the application data folder</param>
		public static void DeleteFile(string sFileName)
		{
			// GetFileName with true already deletes an existing file. The second delete acts on a
			// path that no longer exists.
			string sFullFileName = GetFileName(sFileName, true);
			InputOutputUtilities.DeleteFile(sFullFileName);
		}

		/// <summary>
		/// Function deserializes an object
		/// </summary>
		/// <param name="oSerializationClass">Object which should be deserialized</param>
		/// <param name="sFileName">File name</param>
		/// <returns>Serialized object</returns>
		public static object DeserializeXml(Type oSerializationClass, string sFileName)
		{
			// A missing file yields null rather than an exception, so callers must treat null as
			// "no saved settings".
			string sFullFileName = GetFileName(sFileName, false);
			if( File.Exists(sFullFileName) )
				return Serializer.DeserializeXml(oSerializationClass, sFullFileName);
			else
				return null;
		}

		/// <summary>
		/// Read-only counterpart of the four-argument SerializeXml. It never creates folders, and a
		/// missing file yields null.
		/// </summary>
		public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
		{
			string tmp = System.IO.Path.Combine(productFolder, subProductFolder);

			
			string sApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string SubPathD27 = System.IO.Path.Combine(sApplicationDataFolder, tmp);

			
			string sFullFileName = GetFullPath(SubPathD27, sFileName, FileExistsAction.None);

			if( File.Exists(sFullFileName) )
				return Serializer.DeserializeXml(oSerializationClass, sFullFileName);
			else
				return null;
		}

		/// <summary>
		/// Only builds the path. Nothing is created or deleted, because the action is None.
		/// </summary>
		public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
		{
			string tmp = System.IO.Path.Combine(productFolder, subProductFolder);

			
			string sApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string SubPathD27 = System.IO.Path.Combine(sApplicationDataFolder, tmp);

			
			string sFullFileName = GetFullPath(SubPathD27, sFileName, FileExistsAction.None);

			return sFullFileName;
		}

    /// <summary>
    /// Shared existing-file handling for paths whose folder the caller already knows. The indexing
    /// rules match GetFileName.
    /// </summary>
    public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
    {			
			string result = folder + @"\" + FileName;

			if (File.Exists(result))
			{
				switch (fileExistsAction)
				{
					case FileExistsAction.Delete:
						InputOutputUtilities.DeleteFile(result);
						break;
					case FileExistsAction.DeleteOrAddIndex:
						try
						{
							File.Delete(result);
						}
						catch (Exception)
						{
							int i = 1;
							do
							{
								string s2 = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
								result = Path.Combine(folder, s2);
								i++;                        
							} 
							while (File.Exists(result));
						}
						break;
					case FileExistsAction.AddIndex:                        
						int i2 = 1;
						do
						{
							string s2 = Path.GetFileNameWithoutExtension(FileName) + i2 + Path.GetExtension(FileName);
							result = Path.Combine(folder, s2);
							i2++;                        
						} 
						while (File.Exists(result));
						break;
				}
			}
			return result;
		}



		/// <summary>
		/// Function check if we have a permissions to save a file in the application data folder
		/// </summary>
		/// <returns>True if have a permissions</returns>
		public static bool CheckWritePermissionsInApplicationDataFolder()
		{
			// General application data folder as fallback - outside of OS safeguards
			string storageRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			// Reads the resource defaults directly, so domain overrides of product and sub-product
			// are not used for this check.
			string SubPath = Path.Combine(Resources.ApplicationData_ProductD27, Resources.ApplicationData_SubProductD27);
			string storageDir = Path.Combine(storageRoot, SubPath);
			string sFullFileName = storageDir + @"\test_Permissions.txt";
			if (Directory.Exists(storageDir))
			{

				// Writes and deletes a probe file. Any exception counts as no permission, and a
				// probe file left behind when the delete fails causes the check to fail.
				try
				{
					using (FileStream fs = new FileStream(sFullFileName, FileMode.Create))
					{
						using (TextWriter writer = new StreamWriter(fs))
						{
							writer.WriteLine("some text");
						}
					}
					File.Delete(sFullFileName);
				}
				catch (UnauthorizedAccessException)
				{
					return false;
				}
				catch (Exception)
				{
					return false;
				}

				return true;
			}
			else
			{
				// General application data folder as fallback - outside of OS safeguards
				storageRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				sFullFileName = storageRoot + @"\test_Permissions.txt";

				try
				{
					using (FileStream fs = new FileStream(sFullFileName, FileMode.Create))
					{
						using (TextWriter writer = new StreamWriter(fs))
						{
							writer.WriteLine("sometext");
						}
					}
					File.Delete(sFullFileName);
				}
				catch (UnauthorizedAccessException)
				{
					return false;
				}
				catch (Exception)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Function check if we have a permissions to save a file in folder
		/// </summary>
		/// <returns>True if have a permissions</returns>
		public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
		{
			string sFullFileName = folder + @"\test_Permissions.txt";
			if (Directory.Exists(folder))
			{

				try
				{
					using (FileStream fs = new FileStream(sFullFileName, FileMode.Create))
					{
						using (TextWriter writer = new StreamWriter(fs))
						{
							writer.WriteLine("some text");
						}
					}
					File.Delete(sFullFileName);
				}
				catch (UnauthorizedAccessException)
				{
					return false;
				}
				catch (Exception)
				{
					return false;
				}
				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns null when the file is missing; with catchExceptions, also on any error such as a
		/// corrupt or unreadable file, which otherwise is thrown.
		/// </summary>
		public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
		{
			try
			{
				string sFullFileName = GetFileName(sFileName, false);
				if( File.Exists(sFullFileName) )
					return Serializer.DeserializeXml(oSerializationClass, sFullFileName);
				else
					return null;
			}
			catch (Exception) when (catchExceptions)
			{
				return null;
			}
		}

		/// <summary>
		/// useCanDeserializeToCheck is passed straight to the serializer. A missing file yields
		/// null.
		/// </summary>
		public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
		{
			if (File.Exists(fullPath))
				return Serializer.DeserializeXml(oSerializationClass, fullPath, useCanDeserializeToCheck: useCanDeserializeToCheck);
			else
				return null;
		}

		/// <summary>
		/// Function Get file path
		/// </summary>
		/// <param name="sFileName">Short file name (without path)</param>
		/// <returns>Full file path</returns>
		public static string GetFilePath(string sFileName)
		{
			// Returns the resolved path without deleting anything. The folders are still created
			// as a side effect.
			string sFullFileName = GetFileName(sFileName, false);
			return sFullFileName;
		}

		/// <summary>
		/// Copy then delete, not a move. The copy overwrites the target, so a failed copy leaves it
		/// in place. Any failure is silently ignored, which can leave both files.
		/// </summary>
		public static void RenameFile(string pathOld, string pathNew)
		{
			try
			{
				string sFullFileNameOLD = GetFileName(pathOld, false);
				string sFullFileNameNEW = GetFileName(pathNew, false);
				File.Copy(sFullFileNameOLD, sFullFileNameNEW, true);

				File.Delete(sFullFileNameOLD);

				
			}
			catch(Exception){}
		}

		public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
		{
			Serializer.SerializeXml(oSerializationObject, fullPath);
		}

		public static string GetFolderPath(string productFolder, string subProductFolder)
		{			
			string tmp = System.IO.Path.Combine(productFolder, subProductFolder);
			return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), tmp);
		}

		/// <summary>
		/// Function Delete file, errors are ignored
		/// </summary>
		/// <param name="fullPath">Full path to the file</param>
		public static void DeleteFileByFullPath(string fullPath)
		{
			try
			{

				File.Delete(fullPath);
			}
			catch(Exception){}
		}

		/// <summary>
		/// Function copies file from any location and no issue with application data path length when copies file to the application data folder.
		/// </summary>
		/// <param name="sourceFullFileName">Full file name to file to copy.</param>
		/// <param name="destinationFileName">File name NOT full path to destination file</param>
		/// <returns>Full file Application Data from destination or String.Empty in case error.</returns>
		public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
		{
			// An existing destination is deleted first, so File.Copy without overwrite does not
			// fail on it. Any copy error returns String.Empty.
			string destinationFullFileName = GetFileName(destinationFileName, true);
			try
			{
				System.IO.File.Copy(sourceFullFileName, destinationFullFileName);
				return destinationFullFileName;
			}
			catch
			{
			}
			return String.Empty;
		}

		// used to set library path temporarily
		public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
		{
			// remove library paths
			RemoveFromLibraryPath(application, displayName);

			System.Collections.Generic.IDictionary<string, string> libPaths = application.ControlledApplication.GetLibraryPaths();
			// Entries added here always carry the "T4B " prefix, which RemoveFromLibraryPath also
			// recognises.
			displayName = "T4B " + displayName;
			foreach (System.Collections.Generic.KeyValuePair<string, string> entry in libPaths)
			{
				if (entry.Key.Equals(displayName))
				{
					if(entry.Value.Equals(libraryPath)) return; // nothing to do, same path
					// The method returns right after changing the dictionary, so the foreach is
					// never resumed over a modified collection.
					libPaths.Remove(entry);                     // remove old entry
					libPaths.Add(displayName, libraryPath);     // add new path
					application.ControlledApplication.SetLibraryPaths(libPaths);  // set this for current session only
					return;
				}
			}
			libPaths.Add(displayName, libraryPath);             // add new path
			application.ControlledApplication.SetLibraryPaths(libPaths);  // set this for current session only
		}
		public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
		{
			RemoveFromLibraryPath(application, displayName);
		}

		/// <summary>
		/// Removes all three key forms in one pass. SetLibraryPaths is called only when something
		/// was removed, and errors are swallowed.
		/// </summary>
		public static void RemoveFromLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName)
		{
			try
			{
				System.Collections.Generic.IDictionary<string, string> libPaths = application.ControlledApplication.GetLibraryPaths();
				string key = "T4B " + displayName;
				bool updatePaths = false;
				if (libPaths.ContainsKey(displayName)) 
				{
					libPaths.Remove(displayName);
					updatePaths = true;
				}
				if (libPaths.ContainsKey(key))
				{
					libPaths.Remove(key);
					updatePaths = true;
				}
				key = "T4R " + displayName;
				if (libPaths.ContainsKey(key))
				{
					libPaths.Remove(key);
					updatePaths = true;
				}
				if(updatePaths)
					application.ControlledApplication.SetLibraryPaths(libPaths);   // set this for current session only
			}
			catch{}
		}
	}
}
