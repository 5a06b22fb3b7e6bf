using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace ManagerUI.Common
{
  /// <summary>
  /// No Name is given on these members, so the lowercase property names are the JSON keys. Every
  /// value, dates and counts included, is held as a string.
  /// </summary>
  [DataContract()]
  public class Connection
  {
    [DataMember()]
    public string id { get; set; }

    [DataMember()]
    public string user { get; set; }

    [DataMember()]
    public string host { get; set; }

    [DataMember()]
    public string ip { get; set; }
  }

  [DataContract()]
  public class KeyFeature
  {
    [DataMember()]
    public string number { get; set; }

    [DataMember()]
    public string activated { get; set; }

    [DataMember()]
    public string updated { get; set; }

    [DataMember()]
    public string expires { get; set; }

    [DataMember()]
    public string max { get; set; }

    [DataMember()]
    public string used { get; set; }

    [DataMember()]
    public List<Connection> connections { get; set; }
  }

  [DataContract()]
  public class Key
  {
    [DataMember()]
    public string number { get; set; }

    [DataMember()]
    public string type { get; set; }

    [DataMember()]
    public string created { get; set; }

    [DataMember()]
    public string updated { get; set; }

    [DataMember()]
    public string expires { get; set; }

    [DataMember()]
    public string until { get; set; }

    [DataMember()]
    public string status_code { get; set; }

    [DataMember()]
    public string status_message { get; set; }

    [DataMember()]
    public List<KeyFeature> features { get; set; }
  }

  [DataContract()]
  public class Feature
  {
    [DataMember()]
    public string number { get; set; }

    [DataMember()]
    public string name { get; set; }

    [DataMember()]
    public string index { get; set; }
  }

  /// <summary>
  /// Reads keys and features from the local licence manager's REST API at settings.json mgrurl.
  /// The settings are read on every call, so the constructor does no I/O.
  /// </summary>
  public class Mgr3RestClient
  {
    public List<Key> Keys()
    {
      return Get<Key>("keys");
    }

    public List<Feature> Features()
    {
      return Get<Feature>("features");
    }

    // GET {mgrurl}/{path}, a JSON array of T.
    private List<T> Get<T>(string path)
    {
      // The settings file is read on every call, so a changed mgrurl applies to the next request.
      // Trimming '/' avoids a doubled slash when the base already ends with one.
      string url = new SettingsFile().load().mgrurl.TrimEnd('/') + "/" + path;

      var request = WebRequest.Create(url);
      // For HTTP, an error status or an unreachable host throws WebException here. Nothing is
      // caught, so the caller sees it.
      using (var response = request.GetResponse())
      using (var stream = response.GetResponseStream())
      {
        // The body must be a JSON array of T. A JSON null gives null, and any other shape throws
        // from ReadObject.
        return new DataContractJsonSerializer(typeof(List<T>)).ReadObject(stream) as List<T>;
      }
    }
  }
}
