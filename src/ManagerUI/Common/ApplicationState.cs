using System;
using DataContracts;
using System.Collections.Generic;

namespace ManagerUI.Common
{
  /// <summary>
  /// Manager UI application state.
  /// Contains list of dongles and current user credentials
  /// </summary>
  public class ApplicationState : IStateObject
  {
    private IOwnerCredentials _ownerCredentials;
    private IList<IDongleModel> dongles_ = new List<IDongleModel>();

    public event EventHandler StateChanged;

    /// <summary>
    /// List of dongles are currently recognized by dongle driver
    /// </summary>
    public IList<IDongleModel> Dongles
    {
      get { return dongles_; }
      // Replaces the list; a null value clears the current one. StateChanged is always raised.
      set 
      {
        if (value != null)
        {
        dongles_ = value;
        }
        else
        {
        dongles_.Clear();
        }
        OnChanged();
      }
    }

    /// <summary>
    /// Current user's credential
    /// </summary>
    public IOwnerCredentials OwnerCredentials 
    { 
      get { return _ownerCredentials; }
      set
      {
        _ownerCredentials = value;
        OnChanged();
      }
    }

    /// <summary>
    /// Copies the handler to a local, so a handler that unsubscribes between the check and the call
    /// can't cause a null invocation.
    /// </summary>
    protected virtual void OnChanged()
    {
      var h = StateChanged;
      if (h != null)
        h(this, EventArgs.Empty);
    }
  } // ApplicationState
}
