/*
 * Owner lookup query built from raw strings. The constructor keeps only the inputs that parse, so
 * unparsed ones leave DbId as Guid.Empty and Email as null.
 */
using System;
using DataContracts;
using System.Net.Mail;

namespace CommandPattern.Queries
{
  public class SelectOwnerQuery : Query<IOwner>
  {
    public Guid DbId { get; set; }
    public MailAddress Email { get; set; }

    public string TypeName
    {
      get { return this.GetType().Name; }
    }

    public SelectOwnerQuery() { }

    public SelectOwnerQuery(String dbIdInput, String emailInput)
    {
      Guid dbId;
      if (TryParseGuid(dbIdInput, out dbId))
      {
        DbId = dbId;
      }

      MailAddress email;
      if (TryParseEmail(emailInput, out email))
      {
        Email = email;
      }
    }

    private bool TryParseEmail(string input, out MailAddress output)
    {
      output = null;
      try
      {
        output = new MailAddress(input);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    private bool TryParseGuid(string input, out Guid output)
    {
      output = new Guid();
      try
      {
        output = new Guid(input);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }
  }
}
