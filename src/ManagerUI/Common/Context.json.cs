/*
 * Keeps the user's email, password bytes and host id in a context.json file beside the running
 * assembly, read and written with DataContractJsonSerializer. load gives an empty Context when the
 * file is missing, save overwrites the whole file, and update merges the non-null fields of its
 * argument into what load returns before saving.
 */
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;

namespace ManagerUI.Common
{
  [DataContract()]
  public class Context
  {
    [DataMember()]
    public string email { get; set; }

    [DataMember()]
    public byte[] password { get; set; }

    [DataMember()]
    public string hostid { get; set; }
  }

  public class ContextFile
  {
    private string file_ = "context.json";

    /// <summary>
    /// Turns the bare file name into an absolute path in the executing assembly's directory, so the
    /// file does not follow the current working directory.
    /// </summary>
    public ContextFile()
    {
      string assembly_location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
      file_ = Path.GetFullPath(assembly_location) + Path.DirectorySeparatorChar + file_;
    }

    public Context load()
    {
      Context context = new Context();

      if (File.Exists(file_))
      {
        string json_string = File.ReadAllText(file_, System.Text.Encoding.UTF8);
        var mem = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(json_string));
        // A missing file leaves every field null; a malformed file is not caught here, so the
        // serializer's exception reaches the caller.
        context = new DataContractJsonSerializer(typeof(Context)).ReadObject(mem) as Context;
        mem.Close();
      }

      return context;
    }

    public void save(Context ctx)
    {
      var mStrm = new MemoryStream();
      new DataContractJsonSerializer(typeof(Context)).WriteObject(mStrm, ctx);
      byte[] buffer = mStrm.ToArray();
      mStrm.Close();
      string jsonString = System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);

      File.WriteAllText(file_, jsonString);
    }

    /// <summary>
    /// Only email and password are taken from ctx, and only when non-null; hostid keeps whatever
    /// was stored, so nothing is ever erased by a null.
    /// </summary>
    public void update(Context ctx)
    {
      Context context = load();

      if (ctx.email != null)
      {
        context.email = ctx.email;
      }

      if (ctx.password != null)
      {
        context.password = ctx.password;
      }

      save(context);
    }
  }
}
