using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;

namespace ManagerUI.Common
{
  [DataContract()]
  public class Settings
  {
    [DataMember()]
    public string mgrurl { get; set; }

    [DataMember()]
    public UInt16? mgrport { get; set; }
  }

  public class SettingsFile
  {
    private string file_ = "settings.json";

    public SettingsFile()
    {
      string assembly_location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
      // Makes the path absolute in the executing assembly's directory rather than relative to the
      // working directory.
      file_ = Path.GetFullPath(assembly_location) + Path.DirectorySeparatorChar + file_;
    }

    public Settings load()
    {
      Settings default_settings = new Settings()
      {
        mgrurl = "http://localhost:5171",
        mgrport = 5171,
      };

      Settings settings = null;

      if (File.Exists(file_))
      {
        string jsonString = File.ReadAllText(file_, System.Text.Encoding.UTF8 );
        var mStrm = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(jsonString));
        try
        {
          // A file the serializer cannot parse is treated like a missing one and gives the
          // defaults; other read errors still reach the caller.
          settings = new DataContractJsonSerializer(typeof(Settings)).ReadObject(mStrm) as Settings;
        }
        catch (SerializationException)
        {
        }
        mStrm.Close();
      }

      if (settings == null)
      {
        // Defaults are returned without the port step below, so they come back exactly as written.
        return default_settings;
      }

      if (settings.mgrurl == null)
      {
        settings.mgrurl = default_settings.mgrurl;
      }
      else if (settings.mgrurl == string.Empty)
      {
        settings.mgrurl = default_settings.mgrurl;
      }

      // A stored port replaces the url's port; its host stays.
      if (settings.mgrport != null)
      {
        settings.mgrurl = new UriBuilder(settings.mgrurl) { Port = settings.mgrport.Value }.Uri.ToString().TrimEnd('/');
      }

      return settings;
    }

    public void save(Settings setts)
    {
      var mStrm = new MemoryStream();
      new DataContractJsonSerializer(typeof(Settings)).WriteObject(mStrm, setts);
      byte[] buffer = mStrm.ToArray();
      mStrm.Close();
      string jsonString = System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);

      // Writes the whole object, replacing the previous file contents.
      File.WriteAllText(file_, jsonString);
    }

    /// <summary>
    /// Merges into what load returns, so a null field in setts keeps the current value. Because
    /// load already set any stored port into mgrurl, that url is what gets saved.
    /// </summary>
    public void update(Settings setts)
    {
      Settings settings = load();

      if (setts.mgrurl != null)
      {
        settings.mgrurl = setts.mgrurl;
      }

      if (setts.mgrport != null)
      {
        settings.mgrport = setts.mgrport;
      }

      save(settings);
    }
  }

}
