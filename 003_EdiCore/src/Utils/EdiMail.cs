/*
 * Sends plain-text error notices over SMTP to the addresses configured in SmtpSettings.ErrorEmail.
 * Every overload first calls Validate and returns quietly when a required setting is missing. Each
 * builds a client with a 300-second timeout and optional credentials, then sends one message to
 * every listed address. The three overloads differ only in the subject, which can carry a user
 * tag, and in optional file attachments. Send failures are caught and logged through
 * EdiLogger.ErrorWithoutEmail.
 */
using System;
using System.Net;
using System.Net.Mail;

using EdiCore.Logic;
using EdiCore.Settings;

namespace EdiCore.Utils
{
  public class EdiMail
  {
    /// <summary>
    /// Requires ErrorEmail, Host and From, in that order, and logs only the first missing one.
    /// </summary>
    private static bool Validate(SmtpSettings smtp)
    {
      if (string.IsNullOrEmpty(smtp.ErrorEmail))
      {
        EdiLogger.Warn("Error mail is not set up");
        return false;
      }
      if (string.IsNullOrEmpty(smtp.Host))
      {
        EdiLogger.Warn("Mail host is not set up");
        return false;
      }
      if (string.IsNullOrEmpty(smtp.From))
      {
        EdiLogger.Warn("Mail from is not set up");
        return false;
      }
      return true;
    }

    /// <summary>
    /// Sends message with the fixed subject and no attachments. Any exception, such as a malformed
    /// address or a null Credentials object, is caught and logged.
    /// </summary>
    public static void SendEmail(SmtpSettings smtp, string message)
    {
      if (!Validate(smtp))
        return;

      EdiLogger.Info("Sending email...");
      try
      {
        SmtpClient client = new SmtpClient(smtp.Host, smtp.Port);
        // SmtpClient.Timeout is in milliseconds: 300 seconds.
        client.Timeout = 300000;
        // An empty user name gives an empty NetworkCredential instead of leaving the client's
        // credentials unset.
        NetworkCredential credentials = null;
        if (string.IsNullOrEmpty(smtp.Credentials.User))
        {
          credentials = new NetworkCredential();
        }
        else
        {
          credentials = new NetworkCredential(smtp.Credentials.User, smtp.Credentials.Password);
        }
        client.Credentials = credentials;
        // Addresses may be separated by ';' or ',', and empty entries are dropped, so "a@x;;b@y,"
        // yields two recipients.
        string[] errorMail = smtp.ErrorEmail.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
        MailMessage mail = new MailMessage();
        mail.Body = message;
        mail.From = new MailAddress(smtp.From);
        mail.Subject = "EdiConnector error";
        foreach (string dest in errorMail)
        {
          mail.To.Add(dest);
        }
        client.Send(mail);
        EdiLogger.Info("Sending email... done");
      }
      catch (Exception e)
      {
        EdiLogger.ErrorWithoutEmail(string.Format("Can't send email: {0}.", e.Message));
      }
    }

    /// <summary>
    /// Same as the first overload, except that the subject carries the user, for example
    /// "EdiConnector error [user1]".
    /// </summary>
    public static void SendEmail(SmtpSettings smtp, string message, string user)
    {
      if (!Validate(smtp))
        return;

      EdiLogger.Info("Sending email...");
      try
      {
        SmtpClient client = new SmtpClient(smtp.Host, smtp.Port);
        client.Timeout = 300000;
        NetworkCredential credentials = null;
        if (string.IsNullOrEmpty(smtp.Credentials.User))
        {
          credentials = new NetworkCredential();
        }
        else
        {
          credentials = new NetworkCredential(smtp.Credentials.User, smtp.Credentials.Password);
        }
        client.Credentials = credentials;
        string[] errorMail = smtp.ErrorEmail.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
        MailMessage mail = new MailMessage();
        mail.Body = message;
        mail.From = new MailAddress(smtp.From);
        mail.Subject = string.Format("EdiConnector error [{0}]", user);
        foreach (string dest in errorMail)
        {
          mail.To.Add(dest);
        }
        client.Send(mail);
        EdiLogger.Info("Sending email... done");
      }
      catch (Exception e)
      {
        EdiLogger.ErrorWithoutEmail(string.Format("Can't send email: {0}.", e.Message));
      }
    }

    /// <summary>
    /// Same as the first overload, but attaches every listed path that exists at send time. Missing
    /// paths and a null array are skipped without any log entry.
    /// </summary>
    public static void SendEmail(SmtpSettings smtp, string message, string[] attachments)
    {
      if (!Validate(smtp))
        return;

      EdiLogger.Info("Sending email...");
      try
      {
        SmtpClient client = new SmtpClient(smtp.Host, smtp.Port);
        client.Timeout = 300000;
        NetworkCredential credentials = null;
        if (string.IsNullOrEmpty(smtp.Credentials.User))
        {
          credentials = new NetworkCredential();
        }
        else
        {
          credentials = new NetworkCredential(smtp.Credentials.User, smtp.Credentials.Password);
        }
        client.Credentials = credentials;
        string[] errorMail = smtp.ErrorEmail.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
        // Disposing the message also releases the attachments' file handles, so MoveToErrors'
        // moved file is not left open.
        using (MailMessage mail = new MailMessage())
        {
          mail.Body = message;
          mail.From = new MailAddress(smtp.From);
          mail.Subject = "EdiConnector error";
          foreach (string dest in errorMail)
          {
            mail.To.Add(dest);
          }
          if (attachments != null)
          {
            foreach (string attachment in attachments)
            {
              if (System.IO.File.Exists(attachment))
              {
                mail.Attachments.Add(new Attachment(attachment));
              }
            }
          }
          client.Send(mail);
        }
        EdiLogger.Info("Sending email... done");
      }
      catch (Exception e)
      {
        EdiLogger.ErrorWithoutEmail(string.Format("Can't send email: {0}.", e.Message));
      }
    }
  }
}
