/*
 * Settable bag of inputs for the add-licence dialog, implementing ICustomControlArguments: a
 * legend, query and command processors, a list of dongle ids and one selected id, which nothing
 * here checks against that list.
 */
using System;
using System.Collections.Generic;

using CommandPattern;

namespace ManagerUI.PresentationLayer
{
  public class AddLicenceDialogArguments : ICustomControlArguments
  {
    public IAddLicenceDialogLegend Legend      { get; set; }
    public IQueryProcessor         Query       { get; set; }
    public ICommandProcessor       Command     { get; set; }
    public IList<Int64>            DongleIds   { get; set; }
    public Int64                   SelectedId  { get; set; }
  } // AddLicenceDialogArguments
} // ManagerUI.PresentationLayer
