/*
 * Dual COM contract: ConnectMail sets up an SMTP session, then SendMail sends messages through it.
 */
namespace CSharpSMTPSSLMailSender
{
  [System.Runtime.InteropServices.GuidAttribute("2E744746-0011-4B99-BEEF-106B8A5C1B66"), System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
  [System.Runtime.InteropServices.ComVisible(true)]
  public interface ISMTPMail
  {
    void ConnectMail(string host, int port, string username, string password);

    /// <summary>
    /// Status result: 0 when sent, -1 on an SMTP failure in the implementing class.
    /// </summary>
    int SendMail(string from, string to, string subject, string body);
  }
}
