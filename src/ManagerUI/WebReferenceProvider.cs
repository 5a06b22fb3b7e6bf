/*
 * Returns the Service1 client passed in at construction, typed as object, to every GetService
 * call.
 */
using ManagerUI.Common;
using WebServiceClient.WebReference;

namespace ManagerUI
{
  public class WebReferenceProvider : IWebReferenceProvider
  {
    readonly Service1 service;

    public WebReferenceProvider(Service1 service)
    {
      this.service = service;
    }

    public object GetService()
    {
      return service;
    }
  }
}
