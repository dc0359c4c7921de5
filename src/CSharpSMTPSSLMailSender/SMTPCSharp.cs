/*
 * Sends HTML mail over SSL for COM callers: ConnectMail builds and stores an authenticated client,
 * which every later SendMail reuses until the next reconnect.
 */
namespace CSharpSMTPSSLMailSender
{
  using System.Net;
  using System.Net.Mail;
  [System.Runtime.InteropServices.GuidAttribute("AEA735E2-4119-4B04-9916-28C3640B4B63"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.ComVisible(true)]
  public class SMTPCSharp : CSharpSMTPSSLMailSender.ISMTPMail
  {
    private SmtpClient smtpClient;
    public void ConnectMail(string host, int port, string username, string password)
    {
      // Process-wide setting that lets the operating system choose the TLS version.
      System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
      // Reconnecting disposes the previous client before replacing it.
      this.smtpClient?.Dispose();
      smtpClient = new SmtpClient(host, port);
      this.smtpClient.UseDefaultCredentials = false;
      this.smtpClient.Credentials = new NetworkCredential(username, password);
      this.smtpClient.EnableSsl = true;
    }
    /// <summary>
    /// ConnectMail must run first, since smtpClient starts out null.
    /// </summary>
    public int SendMail(string from, string to, string subject, string body)
    {
      try
      {
        var mail = new MailMessage(from, to, subject, body);
        mail.IsBodyHtml = true;
        smtpClient.Send(mail);
      }
      catch (SmtpException)
      {
        // Only an SmtpException becomes -1; any other exception reaches the caller.
        return -1;
      }
      return 0;
    }
  }
}
