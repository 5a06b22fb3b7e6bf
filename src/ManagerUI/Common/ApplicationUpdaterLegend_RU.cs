/*
 * Holds the labels an application updater shows for its error and success results and its progress
 * steps, as data-contract properties. The two subclasses each fill all six labels in their
 * constructors, one per language. Each also has a Create method that returns the filled labels as
 * the base type.
 */
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ManagerUI.Common
{
  /// <summary>
  /// Only the base class carries the contract attributes; the language subclasses add none.
  /// </summary>
  [DataContract()]
  public class ApplicationUpdaterLegend : IApplicationUpdaterLegend
  {
    [DataMember()]
    public string Error { get; set; }
    [DataMember()]
    public string Success { get; set; }
    [DataMember()]
    public string StationInfo { get; set; }
    [DataMember()]
    public string RegisterStation { get; set; }
    [DataMember()]
    public string BuildPlugin { get; set; }
    [DataMember()]
    public string InstallUpdate { get; set; }
  }

  public class ApplicationUpdaterLegend_EN : ApplicationUpdaterLegend
  {
    /// <summary>
    /// The language subclass is copied into a plain ApplicationUpdaterLegend, so the result has the
    /// base contract type rather than the _EN type.
    /// </summary>
    public static ApplicationUpdaterLegend Create()
    {
      return new ApplicationUpdaterLegend().Clone(new ApplicationUpdaterLegend_EN());
    }

    public ApplicationUpdaterLegend_EN()
    {
      this.Error = "Error";
      this.Success = "Done";
      this.StationInfo = "Collecting station information";
      this.RegisterStation = "Registering station";
      this.BuildPlugin = "Preparing updates";
      this.InstallUpdate = "Installing updates";
    }
  }

  public class ApplicationUpdaterLegend_RU : ApplicationUpdaterLegend
  {
    public static ApplicationUpdaterLegend Create()
    {
      return new ApplicationUpdaterLegend().Clone(new ApplicationUpdaterLegend_RU());
    }

    /// <summary>
    /// Any label added to the base class must also be set here and in the English constructor, or
    /// it stays null in that language.
    /// </summary>
    public ApplicationUpdaterLegend_RU()
    {
      this.Error = "Ошибка";
      this.Success = "Завершено";
      this.StationInfo = "Сбор информации о системе";
      this.RegisterStation = "Регистрация станции";
      this.BuildPlugin = "Подготовка файлов расширений";
      this.InstallUpdate = "Установка расширений";
    }
  }
}
