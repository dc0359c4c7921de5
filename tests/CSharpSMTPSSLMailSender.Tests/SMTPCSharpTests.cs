/*
 * Exercises SMTPCSharp through ISMTPMail against the in-process stub server, then checks what the
 * stub recorded in its static LastMessage and LastUser fields. The static constructor runs once,
 * so both tests share one server on Port and one validation callback.
 */
namespace CSharpSMTPSSLMailSender.Tests
{
  using System.Net;
  using SmtpStub;
  using Xunit;

  public class SMTPCSharpTests
  {
    private const int Port = 2526;

    /// <summary>
    /// Starts the mail-server stand-in in this process and trusts only its certificate.
    /// </summary>
    static SMTPCSharpTests()
    {
      Stub.Main(new[] { Port.ToString(), "user", "secret", "stub-cert.pem" });
      // Accepts only a certificate whose hash equals the stub's self-signed one, so any other
      // server certificate fails validation.
      ServicePointManager.ServerCertificateValidationCallback =
        (sender, certificate, chain, errors) => certificate.GetCertHashString() == Stub.Certificate.GetCertHashString();
    }

    [Fact]
    public void SendMailSendsHtmlMailWithLogin()
    {
      ISMTPMail mail = new SMTPCSharp();
      mail.ConnectMail("localhost", Port, "user", "secret");
      Assert.Equal(0, mail.SendMail("from@example.com", "to@example.com", "Quarterly report", "<p>Numbers attached</p>"));
      Assert.Contains("Subject: Quarterly report", Stub.LastMessage);
      Assert.Contains("Content-Type: text/html", Stub.LastMessage);
      Assert.Contains("<p>Numbers attached</p>", Stub.LastMessage);
    }

    [Fact]
    public void SendMailReturnsMinusOneWhenServerRefusesLogin()
    {
      // Cleared so the final assertion shows that this test's login reached the stub's
      // authenticator, not a value left by the other test.
      Stub.LastUser = null;
      ISMTPMail mail = new SMTPCSharp();
      mail.ConnectMail("localhost", Port, "user", "wrong");
      Assert.Equal(-1, mail.SendMail("from@example.com", "to@example.com", "Hello", "<p>Hi</p>"));
      Assert.Equal("user", Stub.LastUser);
    }
  }
}
